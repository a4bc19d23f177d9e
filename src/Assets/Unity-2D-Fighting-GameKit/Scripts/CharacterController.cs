/*
 * Drives the player character. Public API_ methods called from outside turn input and skill
 * requests into boolean state flags. Update copies those flags into Animator parameters each frame
 * and moves the camera height, and FixedUpdate applies the held-jump force. Which flags are used
 * depends on DataSaver.SelectedCharacter and on menu.isExecutionSkill1..3, so each action picks
 * either a plain variant or a skill-mode variant (fox, Sasuke skill 2 or 3, Kakashi skill 1).
 * Skill starts call ws.Pause and schedule sounds and an execution step by name with Invoke; that
 * step calls ws.Resume and a menu.Action_Skill method, and a matching API_Stop method later
 * returns the character to running.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterController : MonoBehaviour
{
    /// <summary>
    /// Static, so one value is shared by every instance and outlives any one of them. Here it is
    /// only read, to choose the fox run variant: above zero gives isFoxRun and zero gives
    /// isRunFoxResengan. It is reset to 0 in _InitVariables and when Naruto skill 3 starts, and
    /// nothing in this class increments it.
    /// </summary>
    public static int foxShotNumber = 0;

    #region Components

    private Animator _animator;
    /// <summary>
    /// Fetched in _InitComponents. _Jump pushes it with AddForce, and _JumpSalto zeroes its
    /// velocity before its own push.
    /// </summary>
    private Rigidbody2D _rigidbody2d;

    #endregion

    #region Inspector Variables

    /// <summary>
    /// Only its y is changed, by _ChangeCameraPosition every frame; x and z are written back
    /// unchanged.
    /// </summary>
    public Transform cameraTransform;
    /// <summary>
    /// Centre of the ground probe that FixedUpdate runs with _groundRadius.
    /// </summary>
    public Transform groundChecker;
    public LayerMask groundLayer;
    /// <summary>
    /// API_Shot makes it non-interactable. _ResetShot and landing make it interactable again, but
    /// only _ResetShot restores _isAllowShot, so a shot stays blocked until its cooldown ends even
    /// after landing.
    /// </summary>
    public Button buttonShot;
    /// <summary>
    /// Hit overlays. On damage or death imageBlood is set to white at full alpha and imageBlood2 to
    /// red at 0.4 alpha, and Update then fades both out.
    /// </summary>
    public Image imageBlood;
    public Image imageBlood2;

    /// <summary>
    /// Supplies TimeShot, the delay in seconds before _ResetShot allows the next ordinary shot.
    /// </summary>
    public Character character;
    public CameraScript cameraScript;
    /// <summary>
    /// Attack hitbox object. API_Shot switches it on, and _ResetTriggerAttack switches it off 0.1 s
    /// later.
    /// </summary>
    public GameObject triggerAttack;
    /// <summary>
    /// One source is picked per shot with the int overload of Random.Range, whose upper bound is
    /// exclusive, so any index from 0 to Length-1 can come up. The array must therefore hold at
    /// least one source.
    /// </summary>
    public AudioSource[] audiosShot;
    public AudioSource audioResengan;
    public AudioSource cloneDie;
    public AudioSource chidoriReady;
    public AudioSource chidori;
    public AudioSource kyubiTransform;
    public AudioSource katon;
    public AudioSource katonRepeat;
    public AudioSource blackHole;
    public AudioSource sasukeTransform;
    /// <summary>
    /// Skill starts call Pause on it and execution steps call Resume. _ResetShot calls Resume only
    /// when isPaused is set, and API_Killed sets isStarted to false.
    /// </summary>
    public WorldShifter ws;
    /// <summary>
    /// Its isExecutionSkill1/2/3 flags decide which flag variant every jump, somersault, shot,
    /// landing and reset branch uses.
    /// </summary>
    public Menu menu;
    public LiveBar liveBar;
    public Text textHP;

    #endregion

    #region HideInInspector Variables

    /// <summary>
    /// Held-jump flag read by _Jump: while it is true, every physics step may add upward force. It
    /// is separate from _isJump, which only feeds the IsJump animator parameter. It is copied from
    /// API_Jump's argument and is not cleared by _ResetAnimationFlags.
    /// </summary>
    [HideInInspector]
    public bool isJump;
    /// <summary>
    /// Recomputed every physics step from the ground probe. A jump press in API_Jump is accepted
    /// only while this is true, and _JumpSalto acts only while it is false.
    /// </summary>
    [HideInInspector]
    public bool isGrounded;

    #endregion

    #region Private Variables

    /// <summary>
    /// Radius of the ground probe, set to 0.2 in _InitVariables.
    /// </summary>
    private float _groundRadius;
    /// <summary>
    /// Plain run pose. Most skill starts require it, so those skills can only begin from plain
    /// running, not during a jump, shot, damage or skill pose.
    /// </summary>
    private bool _isRun;
    private bool _isJump;
    private bool _isSalto;
    private bool _isShot;
    private bool _isDamaged;
    /// <summary>
    /// Allows one somersault per time in the air: _JumpSalto clears it, and only a Ground collision
    /// sets it again.
    /// </summary>
    private bool _isAllowJumpSalto;
    /// <summary>
    /// Shot cooldown gate, cleared by API_Shot and restored by _ResetShot.
    /// </summary>
    private bool _isAllowShot;
    /// <summary>
    /// Once API_Killed sets this, it blocks jumps, somersaults, shots, damage and skill starts.
    /// _ResetAnimationFlags leaves it alone and nothing in this class clears it.
    /// </summary>
    public bool _isKilled;

    /// <summary>
    /// Start flags mark a skill's wind-up animation, and while most of them are set, API_Jump,
    /// API_JumpSalto and API_Shot return early. Execution flags mark the active phase, and
    /// _ResetAnimationFlags does not clear them.
    /// </summary>
    public bool isStartNarutoSkill2;
    public bool isNarutoSkill2Execution;
    public bool isStartNarutoSkill3;
    public bool isNarutoSkill3Execution;

    /// <summary>
    /// Fox-mode pose flags, used for Naruto while menu.isExecutionSkill3 is set.
    /// </summary>
    public bool isRunFoxResengan;
    public bool isFoxRun;
    public bool isFoxShot;
    public bool isFoxJump;
    public bool isFoxSalto;
    public bool isFoxTeleport;
    public bool isFoxBackTeleport;

    public bool isStartSakuraSkill2;
    public bool isSakuraSkill2Execution;
    public bool isStartSakuraSkill3;
    public bool isSakuraSkill3Shot;
    public bool isSakuraSkill3Execution;
    /// <summary>
    /// Extra shot controls, shown when Sakura skill 3 executes and hidden by API_StopSakuraSkill3.
    /// </summary>
    public GameObject buttonShotSakura;
    public GameObject buttonShotSakuraPanel;

    public bool isStartSasukeSkill1;
    public bool isSasukeSkill1Execution;

    public bool isStartSasukeSkill2;
    public bool isSasukeSkill2Execution;
    public bool isSasukeSkill2Run;
    public bool isSasukeSkill2Shot;
    public bool isSasukeSkill2Jump;
    public bool isSasukeSkill2Salto;
    public bool isSasukeSkill2Teleport;
    public bool isSasukeSkill2BackTeleport;

    public bool isStartSasukeSkill3;
    public bool isSasukeSkill3Execution;
    public bool isSasukeSkill3Run;
    public bool isSasukeSkill3Shot;
    public bool isSasukeSkill3Jump;
    public bool isSasukeSkill3Salto;
    public bool isSasukeSkill3Damaged;

    public bool isStartKakashiSkill1;
    public bool isKakashiSkill1Execution;
    public bool isKakashiSkill1Run;
    public bool isKakashiSkill1Shot;
    public bool isKakashiSkill1Jump;
    public bool isKakashiSkill1Salto;
    public bool isKakashiSkill1Teleport;
    public bool isKakashiSkill1BackTeleport;

    public bool isStartKakashiSkill2;
    public bool isKakashiSkill2Execution;
    /// <summary>
    /// Hidden by API_StopKakashiSkill2.
    /// </summary>
    public GameObject blackHolePoint;

    public bool isKakashiSkill3Execution;

    /// <summary>
    /// Camera goal. Only its y is used, and it switches between 0 and 1.05.
    /// </summary>
    private Vector3 _targetPosition = new Vector3(0f, 0f, -10f);
    /// <summary>
    /// Position captured in Awake. Update pins the object here while Naruto skill 3 is executing.
    /// </summary>
    private Vector3 _startPosition;

    /// <summary>
    /// Speed state that SmoothDamp reads and updates by ref. It has to persist across frames for
    /// the easing to stay continuous.
    /// </summary>
    private float _yVelocity = 0f;

    #endregion

    private void Awake()
    {
        // Components are fetched before the variables are set, and both happen before the first
        // Update reads the animator.
        _Init();
        // Captured once, so later movement does not shift the pin point Update uses.
        _startPosition = gameObject.transform.position;
    }

    private void Update()
    {
        // Flags changed by API calls, Invoke callbacks or collisions since the last frame reach
        // the Animator here.
        _UpdateAnimatorFlags();
        _ChangeCameraPosition();
        // Alpha drops by 3 per second. The white overlay set to 1 clears in about 0.33 s, and the
        // red one set to 0.4 clears in about 0.13 s. The last step can leave alpha slightly below
        // zero, which ends the fade.
        if (imageBlood.color.a > 0)
        {
            imageBlood.color = new Color(1f, 1f, 1f, imageBlood.color.a - Time.deltaTime * 3f);
        }
        if (imageBlood2.color.a > 0)
        {
            imageBlood2.color = new Color(1f, 0f, 0f, imageBlood2.color.a - Time.deltaTime * 3f);
        }

        // Matched on the GameObject name, not on DataSaver.SelectedCharacter. Scale is forced back
        // to 1 every frame, overriding any scaling applied elsewhere.
        if (name == "Character Naruto")
        {
            gameObject.transform.localScale = new Vector3(1f, 1f, 1f);

            if (isNarutoSkill3Execution)
            {
                // Overrides any movement from physics each frame, so the character stays at its
                // start point during the skill 3 execution phase.
                gameObject.transform.position = _startPosition;
            }
        }
    }

    private void _ChangeCameraPosition()
    {
        // The threshold is 3.9. For example, a character at y 4.2 draws the camera up toward 1.05,
        // and falling back to 3.5 sends it toward 0.
        if (transform.position.y >= 3.9f)
        {
            _targetPosition = new Vector3(0f, 1.05f, -10f);
        }
        else
        {
            _targetPosition = new Vector3(0f, 0f, -10f);
        }
        // Eases toward the goal with a smooth time of about 0.1 s, carrying the speed between
        // frames in _yVelocity.
        float cameraY = Mathf.SmoothDamp(cameraTransform.position.y, _targetPosition.y, ref _yVelocity, 0.1f);
        cameraTransform.position = new Vector3(cameraTransform.position.x, cameraY, cameraTransform.position.z);
    }

    private void FixedUpdate()
    {
        // OverlapCircle returns a collider on groundLayer within the radius, or null if there is
        // none. The implicit bool conversion makes isGrounded true whenever a collider is found.
        isGrounded = Physics2D.OverlapCircle(groundChecker.position, _groundRadius, groundLayer);
        // The jump force is applied in the physics step rather than in Update, so it is added once
        // per physics step.
        _Jump();
    }

    private void OnCollisionEnter2D(Collision2D coll)
    {
        // Only Ground-tagged collisions count; any other collision leaves all state untouched.
        if (coll.gameObject.tag == "Ground")
        {
            // First clears the jump pose of the active mode. The plain isJump is cleared only
            // outside skill modes; in fox, Sasuke skill 2/3 and Kakashi skill 1 modes only the
            // mode's own jump flag is cleared here.
            switch(DataSaver.SelectedCharacter)
            {
                case (int)Global.Characters.Naruto:
                    if (menu.isExecutionSkill3)
                    {
                        isFoxJump = false;
                    }
                    else
                    {
                        isJump = false;
                    }
                    break;
                case (int)Global.Characters.Sakura:
                    isJump = false;
                    break;
                case (int)Global.Characters.Sasuke:
                    if (menu.isExecutionSkill2)
                    {
                        isSasukeSkill2Jump = false;
                    }
                    else if (menu.isExecutionSkill3)
                    {
                        isSasukeSkill3Jump = false;
                    }
                    else
                    {
                        isJump = false;
                    }
                    break;
                case (int)Global.Characters.Kakashi:
                    if (menu.isExecutionSkill1)
                    {
                        isKakashiSkill1Jump = false;
                    }
                    else
                    {
                        isJump = false;
                    }
                    break;
            }
            
            // Landing re-arms the somersault and the shot button.
            _isAllowJumpSalto = true;
            buttonShot.interactable = true;
            // The reset must come before the run flag set below, because it clears every run
            // variant.
            _ResetAnimationFlags();
            // Restores the run pose of the mode that is active now, so landing in fox mode resumes
            // a fox run variant chosen by foxShotNumber.
            switch (DataSaver.SelectedCharacter)
            {
                case (int)Global.Characters.Naruto:
                    if (menu.isExecutionSkill3)
                    {
                        if (foxShotNumber > 0)
                        {
                            isFoxRun = true;
                        }
                        else
                        {
                            isRunFoxResengan = true;
                        }
                    } 
                    else
                    {
                        _isRun = true;
                    }
                    break;
                case (int)Global.Characters.Sakura:
                    _isRun = true;
                    break;
                case (int)Global.Characters.Sasuke:
                    if (menu.isExecutionSkill2)
                    {
                        isSasukeSkill2Run = true;
                    }
                    else if (menu.isExecutionSkill3)
                    {
                        isSasukeSkill3Run = true;
                    }
                    else
                    {
                        _isRun = true;
                    }
                    break;
                case (int)Global.Characters.Kakashi:
                    if (menu.isExecutionSkill1)
                    {
                        isKakashiSkill1Run = true;
                    }
                    else
                    {
                        _isRun = true;
                    }
                    break;
            }                   
        }
    }

    private void _Init()
    {
        // Components are fetched first, then the starting state is set.
        _InitComponents();
        _InitVariables();
    }

    private void _InitComponents()
    {
        _animator = GetComponent<Animator>();
        _rigidbody2d = GetComponent<Rigidbody2D>();
    }

    private void _InitVariables()
    {
        // Starts grounded and running, with jumping, somersault and shooting allowed. The reset
        // must come before _isRun is set to true, or it would clear it.
        isGrounded = true;
        _groundRadius = 0.2f;
        isJump = false;
        _isAllowJumpSalto = true;
        _isAllowShot = true;
        _ResetAnimationFlags();
        _isRun = true;
        // The static counter outlives instances, so it is zeroed on every Awake.
        foxShotNumber = 0;
    }

    /// <summary>
    /// Parameter names must match the Animator controller exactly; SetBool with a name the
    /// controller lacks sets nothing.
    /// </summary>
    private void _UpdateAnimatorFlags()
    {
        _animator.SetBool("IsJump", _isJump);
        _animator.SetBool("IsRun", _isRun);
        _animator.SetBool("IsSalto", _isSalto);
        _animator.SetBool("IsShot", _isShot);
        _animator.SetBool("IsDamaged", _isDamaged);
        _animator.SetBool("IsKilled", _isKilled);
        // Only the selected character's skill parameters are written; parameters for other
        // characters keep whatever values the controller already holds.
        switch (DataSaver.SelectedCharacter)
        {
            case (int)Global.Characters.Naruto:
                _animator.SetBool("IsNarutoStartSkill2", isStartNarutoSkill2);
                _animator.SetBool("IsNarutoStartSkill3", isStartNarutoSkill3);
                _animator.SetBool("IsRunFoxResengan", isRunFoxResengan);
                _animator.SetBool("IsFoxShot", isFoxShot);
                _animator.SetBool("IsFoxJump", isFoxJump);
                _animator.SetBool("IsFoxSalto", isFoxSalto);
                _animator.SetBool("IsFoxTeleport", isFoxTeleport);
                _animator.SetBool("IsFoxBackTeleport", isFoxBackTeleport);
                _animator.SetBool("IsFoxRun", isFoxRun);
                break;
            case (int)Global.Characters.Sakura:
                _animator.SetBool("IsSakuraStartSkill2", isStartSakuraSkill2);
                _animator.SetBool("IsSakuraStartSkill3", isStartSakuraSkill3);
                _animator.SetBool("IsSakuraShotSkill3", isSakuraSkill3Shot);
                break;
            case (int)Global.Characters.Sasuke:
                _animator.SetBool("IsSasukeStartSkill1", isStartSasukeSkill1);
                _animator.SetBool("IsSasukeStartSkill2", isStartSasukeSkill2);
                _animator.SetBool("IsSasukeRunSkill2", isSasukeSkill2Run);
                _animator.SetBool("IsSasukeShotSkill2", isSasukeSkill2Shot);
                _animator.SetBool("IsSasukeJumpSkill2", isSasukeSkill2Jump);
                _animator.SetBool("IsSasukeSaltoSkill2", isSasukeSkill2Salto);
                _animator.SetBool("IsSasukeTeleportSkill2", isSasukeSkill2Teleport);
                _animator.SetBool("IsSasukeBackTeleportSkill2", isSasukeSkill2BackTeleport);
                _animator.SetBool("IsSasukeStartSkill3", isStartSasukeSkill3);
                _animator.SetBool("IsSasukeRunSkill3", isSasukeSkill3Run);
                _animator.SetBool("IsSasukeShotSkill3", isSasukeSkill3Shot);
                _animator.SetBool("IsSasukeJumpSkill3", isSasukeSkill3Jump);
                _animator.SetBool("IsSasukeSaltoSkill3", isSasukeSkill3Salto);
                _animator.SetBool("IsSasukeDamagedSkill3", isSasukeSkill3Damaged);
                break;
            case (int)Global.Characters.Kakashi:
                _animator.SetBool("IsKakashiStartSkill1", isStartKakashiSkill1);
                _animator.SetBool("IsKakashiRunSkill1", isKakashiSkill1Run);
                _animator.SetBool("IsKakashiShotSkill1", isKakashiSkill1Shot);
                _animator.SetBool("IsKakashiJumpSkill1", isKakashiSkill1Jump);
                _animator.SetBool("IsKakashiSaltoSkill1", isKakashiSkill1Salto);
                _animator.SetBool("IsKakashiTeleportSkill1", isKakashiSkill1Teleport);
                _animator.SetBool("IsKakashiBackTeleportSkill1", isKakashiSkill1BackTeleport);
                _animator.SetBool("IsKakashiStartSkill2", isStartKakashiSkill2);
                break;
        }

    }

    private void _Jump()
    {
        // No force is applied when killed, when the held-jump flag is off, or at or above y 6.5,
        // which caps how high a held jump goes.
        if (_isKilled || !isJump || gameObject.transform.position.y >= 6.5f)
            return;

        // Adds 225 upward each physics step only while speed is under 13, so holding jump speeds
        // the character up to that limit. For example, at speed 12.9 one more push is added; at 13
        // none is.
        if(_rigidbody2d.velocity.magnitude < 13f)
        {
            _rigidbody2d.AddForce(new Vector2(0, 225f));
        }
    }

    private void _JumpSalto()
    {
        // Air-only second jump: refused on the ground and at or above y 6.5.
        if (isGrounded || gameObject.transform.position.y >= 6.5f)
            return;

        _isAllowJumpSalto = false;
        // Velocity is zeroed before the 470.58 push, so the boost gives the same rise whether the
        // character was falling or still climbing.
        _rigidbody2d.velocity = new Vector2(0, 0);
        _rigidbody2d.AddForce(new Vector2(0, 470.58f));
        _ResetAnimationFlags();
        // Sets the somersault pose of the active mode after the reset has cleared all poses.
        switch (DataSaver.SelectedCharacter)
        {
            case (int)Global.Characters.Naruto:
                if (menu.isExecutionSkill3)
                {
                    isFoxSalto = true;
                }
                else
                {
                    _isSalto = true;
                }
                break;
            case (int)Global.Characters.Sakura:
                _isSalto = true;
                break;
            case (int)Global.Characters.Sasuke:
                if (menu.isExecutionSkill2)
                {
                    isSasukeSkill2Salto = true;
                }
                else if (menu.isExecutionSkill3)
                {
                    isSasukeSkill3Salto = true;
                }
                else
                {
                    _isSalto = true;
                }
                break;
            case (int)Global.Characters.Kakashi:
                if (menu.isExecutionSkill1)
                {
                    isKakashiSkill1Salto = true;
                }
                else
                {
                    _isSalto = true;
                }
                break;
        }

    }

    /// <summary>
    /// Clears every pose and Start flag for all characters. It does not touch _isKilled, isJump,
    /// isGrounded, _isAllowShot, _isAllowJumpSalto or any Execution flag, so each caller must then
    /// set the pose that should follow.
    /// </summary>
    private void _ResetAnimationFlags()
    {
        _isRun = false;
        _isJump = false;
        _isSalto = false;
        _isShot = false;
        _isDamaged = false;
        isStartNarutoSkill2 = false;
        isStartNarutoSkill3 = false;
        isRunFoxResengan = false;
        isFoxJump = false;
        isFoxSalto = false;
        isFoxTeleport = false;
        isFoxBackTeleport = false;
        isFoxRun = false;
        isStartSakuraSkill2 = false;
        isStartSakuraSkill3 = false;
        isSakuraSkill3Shot = false;
        isStartSasukeSkill1 = false;
        isStartSasukeSkill2 = false;
        isSasukeSkill2Run = false;
        isSasukeSkill2Shot = false;
        isSasukeSkill2Jump = false;
        isSasukeSkill2Salto = false;
        isSasukeSkill2Teleport = false;
        isSasukeSkill2BackTeleport = false;
        isStartSasukeSkill3 = false;
        isSasukeSkill3Run = false;
        isSasukeSkill3Shot = false;
        isSasukeSkill3Jump = false;
        isSasukeSkill3Salto = false;
        isSasukeSkill3Damaged = false;
        isStartKakashiSkill1 = false;
        isStartKakashiSkill2 = false;
        isKakashiSkill1Run = false;
        isKakashiSkill1Shot = false;
        isKakashiSkill1Jump = false;
        isKakashiSkill1Salto = false;
        isKakashiSkill1Teleport = false;
        isKakashiSkill1BackTeleport = false;
    }

    /// <summary>
    /// Invoked at the end of a shot cooldown. It resumes ws only when isPaused is set, which covers
    /// the Sakura skill 3 ground shot that paused it.
    /// </summary>
    private void _ResetShot()
    {
        if (ws.isPaused)
        {
            ws.Resume();
        }
        buttonShot.interactable = true;
        _isAllowShot = true;
    }

    /// <summary>
    /// Invoked 0.2 s after a shot, or 0.8 s after the Sakura ground shot. It ends the shot pose and
    /// restores the run pose of the same mode the shot used.
    /// </summary>
    private void _ResetShotAnimation()
    {
        switch (DataSaver.SelectedCharacter)
        {
            case (int)Global.Characters.Naruto:
                if (menu.isExecutionSkill3)
                {
                    isFoxShot = false;
                    if (foxShotNumber > 0)
                    {
                        isFoxRun = true;
                    }
                    else
                    {
                        isRunFoxResengan = true;
                    }
                }
                else
                {
                    _isShot = false;
                    _isRun = true;
                }
                break;
            case (int)Global.Characters.Sakura:
                // Clears both Sakura shot flags, since either path of API_Shot may have set one.
                isSakuraSkill3Shot = false;
                _isShot = false;
                _isRun = true;
                break;
            case (int)Global.Characters.Sasuke:
                if (menu.isExecutionSkill2)
                {
                    isSasukeSkill2Shot = false;
                    isSasukeSkill2Run = true;
                }
                else if (menu.isExecutionSkill3)
                {
                    isSasukeSkill3Shot = false;
                    isSasukeSkill3Run = true;
                }
                else
                {
                    _isShot = false;
                    _isRun = true;
                }
                break;
            case (int)Global.Characters.Kakashi:
                if (menu.isExecutionSkill1)
                {
                    isKakashiSkill1Shot = false;
                    isKakashiSkill1Run = true;
                }
                else
                {
                    _isShot = false;
                    _isRun = true;
                }
                break;
        }
    }

    /// <summary>
    /// Uses the same branch test as API_Damaged and runs 0.4 s after it, restoring the run pose of
    /// the matching mode.
    /// </summary>
    private void _ResetDamagedAnimation()
    {
        if (DataSaver.SelectedCharacter == (int)Global.Characters.Sasuke && menu.isExecutionSkill3)
        {
            isSasukeSkill3Damaged = false;
            isSasukeSkill3Run = true;
        } else
        {
            _isDamaged = false;
            _isRun = true;
        }
    }

    private void _ResetTriggerAttack()
    {
        // Invoked 0.1 s after each shot, so the hitbox exists only briefly.
        triggerAttack.SetActive(false);
    }

    /// <summary>
    /// This and the other sound and camera helpers are called by name through Invoke strings, so
    /// renaming one breaks its schedule without any compile error.
    /// </summary>
    private void _StartResenganSound()
    {
        audioResengan.Play();
    }

    private void _PlayCloneDie()
    {
        cloneDie.Play();
    }

    /// <summary>
    /// Invoked 7 s after API_StartNarutoSkill2. It resumes ws and hands the active phase to
    /// menu.Action_Skill2; the Start flag stays set until a reset call clears it.
    /// </summary>
    private void _StartResenganExecution()
    {
        ws.Resume();
        isNarutoSkill2Execution = true;
        menu.Action_Skill2();
    }

    /// <summary>
    /// Invoked 2.125 s after API_StartSasukeSkill1.
    /// </summary>
    private void _StartKatonExecution()
    {
        ws.Resume();
        isSasukeSkill1Execution = true;
        menu.Action_Skill1();
    }

    /// <summary>
    /// Invoked 2.8 s into Sakura skill 2. Unlike the other execution steps, it ends the skill: it
    /// clears the Execution flag and returns to the plain run.
    /// </summary>
    private void _StartSakuraSkill2Execution()
    {
        isSakuraSkill2Execution = false;
        _ResetAnimationFlags();
        _isRun = true;
        ws.Resume();
    }

    /// <summary>
    /// Invoked 2 s into Sakura skill 3.
    /// </summary>
    private void _StartSakuraSkill3Execution()
    {
        buttonShotSakura.SetActive(true);
        buttonShotSakuraPanel.SetActive(true);
        isSakuraSkill3Execution = true;
        _ResetAnimationFlags();
        _isRun = true;
        ws.Resume();
        menu.Action_Skill3();
 
        // Requires an active object tagged UI that carries a UserInterface component, because
        // FindWithTag returns null when no such object exists.
        GameObject.FindWithTag("UI").GetComponent<UserInterface>().Action_ShotSakura();
    }

    /// <summary>
    /// Invoked 1.7 s into Sakura skill 2, and refills HP to the maximum.
    /// </summary>
    private void _StartGetLive()
    {
        liveBar.API_MakeBig();
        GameData._currentHP = GameData._maxHP;
    }

    /// <summary>
    /// Invoked 2.75 s after API_StartKakashiSkill2.
    /// </summary>
    private void _StartBlackHoleExecution()
    {
        ws.Resume();
        isKakashiSkill2Execution = true;
        menu.Action_Skill2();
    }

    /// <summary>
    /// Invoked 2.75 s after API_StartKakashiSkill3. The Start flag that method set is
    /// isStartKakashiSkill2, and this step leaves it set.
    /// </summary>
    private void _StartSparkExecution()
    {
        ws.Resume();
        isKakashiSkill3Execution = true;
        menu.Action_Skill3();
    }

    /// <summary>
    /// Unlike the skill 2 steps, this clears the Start flag and sets the mode's run pose right
    /// away, so jump and shot input reopen as soon as the fox phase begins.
    /// </summary>
    private void _StartNarutoSkill3Execution()
    {
        ws.Resume();
        isStartNarutoSkill3 = false;
        isNarutoSkill3Execution = true;
        isRunFoxResengan = true;
        menu.Action_Skill3();
    }

    private void _StartKakashiSkill1Execution()
    {
        ws.Resume();
        isStartKakashiSkill1 = false;
        isKakashiSkill1Execution = true;
        isKakashiSkill1Run = true;
        menu.Action_Skill1();
    }

    private void _StartSasukeSkill2Execution()
    {
        ws.Resume();
        isStartSasukeSkill2 = false;
        isSasukeSkill2Execution = true;
        isSasukeSkill2Run = true;
        menu.Action_Skill2();
    }

    private void _StartSasukeSkill3Execution()
    {
        ws.Resume();
        isStartSasukeSkill3 = false;
        isSasukeSkill3Execution = true;
        isSasukeSkill3Run = true;
        menu.Action_Skill3();
    }

    /// <summary>
    /// Invoked 0.1 s after a back-teleport, and switches on the selected character. Sakura has no
    /// case here, so nothing changes for her.
    /// </summary>
    private void _ResetBackTeleport()
    {
        switch (DataSaver.SelectedCharacter)
        {
            case (int)Global.Characters.Naruto:
                isFoxBackTeleport = false;
                if (foxShotNumber > 0)
                {
                    isFoxRun = true;
                }
                else
                {
                    isRunFoxResengan = true;
                }
                break;
            case (int)Global.Characters.Sasuke:
                isSasukeSkill2BackTeleport = false;
                isSasukeSkill2Run = true;
                break;
            case (int)Global.Characters.Kakashi:
                isKakashiSkill1BackTeleport = false;
                isKakashiSkill1Run = true;
                break;
        }
    }

    private void _PlayChidoriReady()
    {
        chidoriReady.Play();
    }

    private void _PlayChidori()
    {
        chidori.Play();
    }

    private void _PlayStartResenganSound()
    {
        audioResengan.Play();
    }

    private void _PlayKyubiTransformSound()
    {
        kyubiTransform.Play();
    }

    private void _KatonSound()
    {
        katon.Play();
    }

    private void _SasukeTransformSound()
    {
        sasukeTransform.Play();
    }

    private void _StartKatonRepeatSound()
    {
        katonRepeat.Play();
    }

    private void _StartBHSound()
    {
        blackHole.Play();
    }

    private void _StopStartResenganSound()
    {
        audioResengan.Stop();
    }

    private void _StopChidoriReadySound()
    {
        chidoriReady.Stop();
    }

    private void _StopChidoriSound()
    {
        chidori.Stop();
    }

    private void _StopKyubiTransformSound()
    {
        kyubiTransform.Stop();
    }

    private void _ShakingCamera()
    {
        // Switched on and off by pairs of Invoke calls, for example at 0.46 s and 0.74 s into the
        // Sakura ground shot.
        cameraScript.isShaking = true;
    }

    private void _StopShakingCamera()
    {
        cameraScript.isShaking = false;
    }

    #region Public API

    public void API_Jump(bool isJumpUI)
    {
        // Called with true on a jump press and false on release. A press is accepted only on the
        // ground. A release is ignored during a plain, fox or Kakashi skill 1 somersault.
        // Everything is ignored when killed or during the listed skill wind-ups; the Sakura skill
        // 3 wind-up is not in this list.
        if (_isKilled || !isGrounded && isJumpUI || (!isJumpUI && (_isSalto || isFoxSalto || isKakashiSkill1Salto)) || (isStartNarutoSkill2 || isStartNarutoSkill3 || isStartSakuraSkill2 || isStartSasukeSkill1 || isStartSasukeSkill2 || isStartSasukeSkill3 || isStartKakashiSkill1 || isStartKakashiSkill2))
            return;

        // Each branch sets the mode's jump pose, copies isJumpUI into isJump to start or stop the
        // held force, and sets the run pose to the opposite value. A press gives jump pose, force
        // on and run off; a release keeps the jump pose, stops the force and turns run back on.
        switch (DataSaver.SelectedCharacter)
        {
            case (int)Global.Characters.Naruto:
                if (menu.isExecutionSkill3)
                {
                    isFoxJump = true;
                    isJump = isJumpUI;
                    if (foxShotNumber > 0)
                    {
                        isFoxRun = !isJumpUI;
                    }
                    else
                    {
                        isRunFoxResengan = !isJumpUI;
                    }
                }
                else
                {
                    _isJump = true;
                    isJump = isJumpUI;
                    _isRun = !isJumpUI;
                }
                break;
            case (int)Global.Characters.Sakura:
                _isJump = true;
                isJump = isJumpUI;
                _isRun = !isJumpUI;
                break;
            case (int)Global.Characters.Sasuke:
                if (menu.isExecutionSkill2)
                {
                    isSasukeSkill2Jump = true;
                    isJump = isJumpUI;
                    isSasukeSkill2Run = !isJumpUI;
                }
                else if (menu.isExecutionSkill3)
                {
                    isSasukeSkill3Jump = true;
                    isJump = isJumpUI;
                    isSasukeSkill3Run = !isJumpUI;
                }
                else
                {
                    _isJump = true;
                    isJump = isJumpUI;
                    _isRun = !isJumpUI;
                }
                break;
            case (int)Global.Characters.Kakashi:
                if (menu.isExecutionSkill1)
                {
                    isKakashiSkill1Jump = true;
                    isJump = isJumpUI;
                    isKakashiSkill1Run = !isJumpUI;
                }
                else
                {
                    _isJump = true;
                    isJump = isJumpUI;
                    _isRun = !isJumpUI;
                }
                break;
        }        
    }

    public void API_JumpSalto()
    {
        // A somersault needs _isAllowJumpSalto, which landing restores. _JumpSalto itself then
        // checks that the character is airborne and below the height cap.
        if (_isKilled || !_isAllowJumpSalto || (isStartNarutoSkill2 || isStartNarutoSkill3 || isStartSakuraSkill2 || isStartSasukeSkill1 || isStartSasukeSkill2 || isStartSasukeSkill3 || isStartKakashiSkill1 || isStartKakashiSkill2))
            return;

        _JumpSalto();
    }

    public void API_Shot()
    {
        // Unlike API_Jump, this also blocks during the Sakura skill 3 wind-up.
        if (_isKilled || !_isAllowShot || (isStartNarutoSkill2 || isStartNarutoSkill3 || isStartSakuraSkill2 || isStartSakuraSkill3 || isStartSasukeSkill1 || isStartSasukeSkill2 || isStartSasukeSkill3 || isStartKakashiSkill1 || isStartKakashiSkill2))
            return;
        
        // Further shots are locked before any branch runs, so every path, including the early
        // returns, relies on a scheduled _ResetShot to unlock them.
        buttonShot.interactable = false;
        _isAllowShot = false;
        _ResetAnimationFlags();

        // Stays true unless a skill mode supplies its own shot pose, in which case the plain
        // _isShot is left false.
        bool isOrdinaryShot = true;
        switch (DataSaver.SelectedCharacter)
        {
            case (int)Global.Characters.Naruto:
                if (menu.isExecutionSkill3)
                {
                    isFoxShot = true;
                    isOrdinaryShot = false;
                }
                break;
            case (int)Global.Characters.Sakura:
                if (menu.isExecutionSkill3)
                {
                    // The Sakura skill 3 shot differs only on low ground, at y below -2; higher up
                    // it falls through to the ordinary shot.
                    if (gameObject.transform.position.y < -2f)
                    {
                        // This path pauses ws and fires no hitbox or sound. The camera shakes from
                        // 0.46 s to 0.74 s, and the pose and cooldown both end at 0.8 s, when
                        // _ResetShot resumes ws.
                        ws.Pause();
                        isSakuraSkill3Shot = true;
                        _isShot = false;
                        Invoke("_ShakingCamera", 0.46f);
                        Invoke("_StopShakingCamera", 0.74f);
                        Invoke("_ResetShotAnimation", 0.8f);
                        Invoke("_ResetShot", 0.8f);
                        return;
                    }
                }
                break;
            case (int)Global.Characters.Sasuke:
                if (menu.isExecutionSkill2)
                {
                    isSasukeSkill2Shot = true;
                    isOrdinaryShot = false;
                }
                // Checked separately from skill 2. In skill 3 mode the shot uses a fixed 0.2 s
                // cooldown instead of character.TimeShot.
                if (menu.isExecutionSkill3)
                {
                    isSasukeSkill3Shot = true;
                    _isShot = false;
                    triggerAttack.SetActive(true);
                    audiosShot[Random.Range(0, audiosShot.Length)].Play();
                    Invoke("_ResetTriggerAttack", 0.1f);
                    Invoke("_ResetShotAnimation", 0.2f);
                    Invoke("_ResetShot", 0.2f);
                    return;
                }
                break;
            case (int)Global.Characters.Kakashi:
                if (menu.isExecutionSkill1)
                {
                    isKakashiSkill1Shot = true;
                    isOrdinaryShot = false;
                }
                break;
        }

        // Ordinary path: hitbox on for 0.1 s, a random shot sound, pose reset at 0.2 s, and the
        // cooldown from character.TimeShot. For example, a TimeShot of 0.5 re-enables the button
        // 0.3 s after the pose has already ended.
        _isShot = isOrdinaryShot;
        triggerAttack.SetActive(true);
        audiosShot[Random.Range(0, audiosShot.Length)].Play();
        Invoke("_ResetTriggerAttack", 0.1f);
        Invoke("_ResetShotAnimation", 0.2f);
        Invoke("_ResetShot", character.TimeShot);
    }

    public void API_Damaged()
    {
        if (_isKilled)
            return;

        // In Sasuke skill 3 mode a hit only plays the damaged pose, with no blood overlays.
        if (DataSaver.SelectedCharacter == (int)Global.Characters.Sasuke && menu.isExecutionSkill3)
        {
            _ResetAnimationFlags();
            isSasukeSkill3Damaged = true;
            Invoke("_ResetDamagedAnimation", 0.4f);
        } else
        {
            // Overlays jump to full strength here and fade out in Update.
            imageBlood.color = new Color(1f, 1f, 1f, 1f);
            imageBlood2.color = new Color(1f, 0f, 0f, 0.4f);
            _ResetAnimationFlags();
            _isDamaged = true;
            Invoke("_ResetDamagedAnimation", 0.4f);
        }       
    }

    public void API_Killed()
    {
        // Runs only once: later calls return at once. Pending Invoke callbacks are not cancelled
        // and still run afterwards.
        if (_isKilled)
            return;

        textHP.text = "0/" + GameData._maxHP;
        // Poses are cleared before the killed flag is set, leaving IsKilled as the only pose
        // parameter set to true.
        _ResetAnimationFlags();
        _isKilled = true;
        ws.isStarted = false;
        imageBlood.color = new Color(1f, 1f, 1f, 1f);
        imageBlood2.color = new Color(1f, 0f, 0f, 0.4f);
    }

    public void API_FoxTeleport()
    {
        // Each teleport method clears all poses and sets its teleport pose. The matching
        // back-teleport method swaps that pose for the back pose, and _ResetBackTeleport restores
        // the mode's run 0.1 s later.
        _ResetAnimationFlags();
        isFoxTeleport = true;
    }

    public void API_BackFoxTeleport()
    {
        isFoxTeleport = false;
        isFoxBackTeleport = true;
        Invoke("_ResetBackTeleport", 0.1f);
    }

    public void API_SasukeTeleport()
    {
        _ResetAnimationFlags();
        isSasukeSkill2Teleport = true;
    }

    public void API_SasukeBackTeleport()
    {
        isSasukeSkill2Teleport = false;
        isSasukeSkill2BackTeleport = true;
        Invoke("_ResetBackTeleport", 0.1f);
    }

    public void API_KakashiTeleport()
    {
        _ResetAnimationFlags();
        isKakashiSkill1Teleport = true;
    }

    public void API_KakashiBackTeleport()
    {
        isKakashiSkill1Teleport = false;
        isKakashiSkill1BackTeleport = true;
        Invoke("_ResetBackTeleport", 0.1f);
    }

    public bool API_StartNarutoSkill2()
    {
        // Returns false with no side effects unless Naruto is selected and the character is at or
        // below y -2, alive and in the plain run pose. Otherwise it schedules the timeline and
        // returns true.
        if (DataSaver.SelectedCharacter != (int)Global.Characters.Naruto || gameObject.transform.position.y > -2f ||_isKilled || !_isRun)
            return false;

        // Timeline from the call: clone sound at 0.5 s and 3.5 s, _StartResenganSound at 5 s,
        // execution at 7 s.
        ws.Pause();
        _ResetAnimationFlags();
        isStartNarutoSkill2 = true;
        Invoke("_PlayCloneDie", 0.5f);
        Invoke("_PlayCloneDie", 3.5f);
        Invoke("_StartResenganExecution", 7f);
        Invoke("_StartResenganSound", 5f);
        return isStartNarutoSkill2;
    }

    public bool API_StartNarutoSkill3()
    {
        if (DataSaver.SelectedCharacter != (int)Global.Characters.Naruto || gameObject.transform.position.y > -2f || _isKilled || !_isRun)
            return false;

        ws.Pause();
        _ResetAnimationFlags();
        isStartNarutoSkill3 = true;
        // Zeroing the static counter makes the fox phase begin with the isRunFoxResengan variant.
        foxShotNumber = 0;
        _PlayKyubiTransformSound();
        // Shake and transform sound run from 0 s to 1.75 s, then the start sound from 1.75 s to
        // 3.25 s, with execution at 3 s. The second _StopShakingCamera, at 3 s, finds shaking
        // already off.
        Invoke("_ShakingCamera", 0f);
        Invoke("_StopKyubiTransformSound", 1.75f);
        Invoke("_StopShakingCamera", 1.75f);
        Invoke("_PlayStartResenganSound", 1.75f);
        Invoke("_StopStartResenganSound", 3.25f);
        Invoke("_StopShakingCamera", 3f);
        Invoke("_StartNarutoSkill3Execution", 3f);
        return isStartNarutoSkill3;
    }

    public void API_StopNarutoSkill2()
    {
        // Leaves the other pose flags as they are and only turns the plain run on.
        audioResengan.Stop();
        isNarutoSkill2Execution = false;
        _isRun = true;
    }

    public void API_StopNarutoSkill3()
    {
        _ResetAnimationFlags();
        isNarutoSkill3Execution = false;
        _isRun = true;
    }

    public void API_ResetStartNarutoSkill2Animation()
    {
        _ResetAnimationFlags();
        _isRun = true;
    }

    public void API_ResetStartNarutoSkill3Animation()
    {
        // Restores the fox run variant instead of the plain run, because fox mode continues after
        // this wind-up.
        _ResetAnimationFlags();
        if (foxShotNumber > 0)
        {
            isFoxRun = true;
        }
        else
        {
            isRunFoxResengan = true;
        }
    }

    public bool API_StartSakuraSkill2()
    {
        // Unlike most skill starts, this checks only the character and killed state, with no
        // height or run-pose requirement. It heals at 1.7 s and ends the skill at 2.8 s.
        if (DataSaver.SelectedCharacter != (int)Global.Characters.Sakura || _isKilled)
            return false;

        ws.Pause();
        _ResetAnimationFlags();
        isStartSakuraSkill2 = true;
        isSakuraSkill2Execution = true;
        Invoke("_StartGetLive", 1.7f);
        Invoke("_StartSakuraSkill2Execution", 2.8f);
        return isStartSakuraSkill2;
    }

    public bool API_StartSakuraSkill3()
    {
        // Same loose check as skill 2, followed by a 2 s wind-up before
        // _StartSakuraSkill3Execution.
        if (DataSaver.SelectedCharacter != (int)Global.Characters.Sakura || _isKilled)
            return false;

        ws.Pause();
        _ResetAnimationFlags();
        isStartSakuraSkill3 = true;
        isSakuraSkill3Execution = true;
        Invoke("_StartSakuraSkill3Execution", 2f);
        return isStartSakuraSkill3;
    }

    public void API_ResetStartSakuraSkill3Animation()
    {
        // Shows the same extra shot controls as the execution step.
        buttonShotSakura.SetActive(true);
        buttonShotSakuraPanel.SetActive(true);
        _ResetAnimationFlags();
        _isRun = true;
    }

    public void API_StopSakuraSkill3()
    {
        // Hides the extra shot controls and turns the plain run on, without clearing other pose
        // flags.
        buttonShotSakura.SetActive(false);
        buttonShotSakuraPanel.SetActive(false);
        isSakuraSkill3Execution = false;
        _isRun = true;
    }

    public bool API_StartSasukeSkill1()
    {
        if (DataSaver.SelectedCharacter != (int)Global.Characters.Sasuke || gameObject.transform.position.y > -2f || _isKilled || !_isRun)
            return false;

        // Timeline: fire sound at 1.75 s, execution at 2.125 s, and the looping sound from 2.2 s
        // until API_StopSasukeSkill1 stops it.
        ws.Pause();
        _ResetAnimationFlags();
        isStartSasukeSkill1 = true;
        Invoke("_KatonSound", 1.75f);
        Invoke("_StartKatonExecution", 2.125f);
        Invoke("_StartKatonRepeatSound", 2.2f);
        return isStartSasukeSkill1;
    }

    public bool API_StartSasukeSkill2()
    {
        if (DataSaver.SelectedCharacter != (int)Global.Characters.Sasuke || gameObject.transform.position.y > -2f || _isKilled || !_isRun)
            return false;

        // Ready sound from 1 s to 3.2 s, then execution and the chidori sound at 3.2 s;
        // API_StopSasukeSkill2 stops that sound.
        ws.Pause();
        _ResetAnimationFlags();
        isStartSasukeSkill2 = true;
        Invoke("_PlayChidoriReady", 1f);
        Invoke("_StopChidoriReadySound", 3.2f);
        Invoke("_StartSasukeSkill2Execution", 3.2f);
        Invoke("_PlayChidori", 3.2f);
        return isStartSasukeSkill2;
    }

    public bool API_StartSasukeSkill3()
    {
        if (DataSaver.SelectedCharacter != (int)Global.Characters.Sasuke || gameObject.transform.position.y > -2f || _isKilled || !_isRun)
            return false;

        // Transform sound at 0.2 s and execution at 3.2 s.
        ws.Pause();
        _ResetAnimationFlags();
        isStartSasukeSkill3 = true;
        Invoke("_SasukeTransformSound", 0.2f);
        Invoke("_StartSasukeSkill3Execution", 3.2f);
        return isStartSasukeSkill3;
    }

    public void API_ResetStartSasukeSkill1Animation()
    {
        _ResetAnimationFlags();
        _isRun = true;
    }

    public void API_ResetStartSasukeSkill2Animation()
    {
        // Skills 2 and 3 continue in their own run pose after the wind-up, while skill 1 returns
        // to the plain run.
        _ResetAnimationFlags();
        isSasukeSkill2Run = true;
    }

    public void API_ResetStartSasukeSkill3Animation()
    {
        _ResetAnimationFlags();
        isSasukeSkill3Run = true;
    }

    public void API_StopSasukeSkill1()
    {
        // Each Stop method silences its skill's sound where one exists, clears the Execution flag
        // and turns the plain run on.
        katonRepeat.Stop();
        _ResetAnimationFlags();
        isSasukeSkill1Execution = false;
        _isRun = true;
    }

    public void API_StopSasukeSkill2()
    {
        chidori.Stop();
        _ResetAnimationFlags();
        isSasukeSkill2Execution = false;
        _isRun = true;
    }

    public void API_StopSasukeSkill3()
    {
        _ResetAnimationFlags();
        isSasukeSkill3Execution = false;
        _isRun = true;
    }

    public bool API_StartKakashiSkill1()
    {
        if (DataSaver.SelectedCharacter != (int)Global.Characters.Kakashi || gameObject.transform.position.y > -2f || _isKilled || !_isRun)
            return false;

        // Ready sound from 0.2 s to 2.2 s, then execution and the chidori sound at 2.2 s.
        ws.Pause();
        _ResetAnimationFlags();
        isStartKakashiSkill1 = true;
        Invoke("_PlayChidoriReady", 0.2f);
        Invoke("_StopChidoriReadySound", 2.2f);
        Invoke("_StartKakashiSkill1Execution", 2.2f);
        Invoke("_PlayChidori", 2.2f);
        return isStartKakashiSkill1;
    }

    public bool API_StartKakashiSkill2()
    {
        if (DataSaver.SelectedCharacter != (int)Global.Characters.Kakashi || gameObject.transform.position.y > -2f || _isKilled || !_isRun)
            return false;

        // Black hole sound at 1 s and execution at 2.75 s.
        ws.Pause();
        _ResetAnimationFlags();
        isStartKakashiSkill2 = true;
        Invoke("_StartBlackHoleExecution", 2.75f);
        Invoke("_StartBHSound", 1f);
        return isStartKakashiSkill2;
    }

    public bool API_StartKakashiSkill3()
    {
        if (DataSaver.SelectedCharacter != (int)Global.Characters.Kakashi || gameObject.transform.position.y > -2f || _isKilled || !_isRun)
            return false;

        ws.Pause();
        _ResetAnimationFlags();
        // Uses the Skill2 Start flag, so the IsKakashiStartSkill2 animator parameter and the
        // wind-up guards in API_Jump and API_Shot react to it, and that flag is what this method
        // returns.
        isStartKakashiSkill2 = true;
        Invoke("_StartSparkExecution", 2.75f);
        Invoke("_StartResenganSound", 1f);
        return isStartKakashiSkill2;
    }

    public void API_ResetStartKakashiSkill1Animation()
    {
        _ResetAnimationFlags();
        // The skill 1 phase continues in its own run pose, while skills 2 and 3 return to the
        // plain run.
        isKakashiSkill1Run = true;
    }

    public void API_ResetStartKakashiSkill2Animation()
    {
        _ResetAnimationFlags();
        _isRun = true;
    }

    public void API_ResetStartKakashiSkill3Animation()
    {
        _ResetAnimationFlags();
        _isRun = true;
    }

    public void API_StopKakashiSkill1()
    {
        chidori.Stop();
        _ResetAnimationFlags();
        isKakashiSkill1Execution = false;
        _isRun = true;
    }

    public void API_StopKakashiSkill2()
    {
        // Also hides blackHolePoint. Pose flags other than run are left as they are.
        blackHole.Stop();
        blackHolePoint.SetActive(false);
        isKakashiSkill2Execution = false;
        _isRun = true;
    }

    public void API_StopKakashiSkill3()
    {
        // Stops the sound that _StartResenganSound began 1 s into the wind-up.
        audioResengan.Stop();
        isKakashiSkill3Execution = false;
        _isRun = true;
    }

    #endregion
}
