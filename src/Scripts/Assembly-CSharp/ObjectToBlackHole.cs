/*
 * Pulls a particle system toward the object tagged "BlackHole". Awake builds a palette, and
 * OnEnable finds the hole and activates the particle object. Each LateUpdate then recomputes a
 * force from this object's offset to the hole and rewrites every live particle's velocity and
 * colour.
 */
using UnityEngine;

public class ObjectToBlackHole : MonoBehaviour {

	public GameObject currentParticleSystemGO;
	public ParticleSystem currentParticleSystem;

	private Transform _blackHole;

	private Vector3 _forceDirection;

	private Color[] _colorsNormalize;

	public Color32[] colors;

	ParticleSystem.Particle[] particles;

	int count;

	void Awake()
	{
		// RGB is scaled to unit length, so (255,0,0) becomes (1,0,0) and (100,100,0) becomes about
		// (0.71,0.71,0).
		_colorsNormalize = new Color[colors.Length];
		for (int i = 0; i < colors.Length; i++)
		{
			Vector3 color = new Vector3(colors[i].r, colors[i].g, colors[i].b);
			color.Normalize();
			_colorsNormalize[i] = new Color(color.x, color.y, color.z);
		}
	}

	private void OnEnable()
	{
		_blackHole = GameObject.FindWithTag("BlackHole").GetComponent<Transform>();
		_forceDirection = _blackHole.position - transform.position;
		_forceDirection.z = 0;
		currentParticleSystemGO.SetActive(true);
    }

	void LateUpdate()
	{
		_forceDirection = _blackHole.position - transform.position;
		// Hole at offset (3,1), unpaused, y above -1: (6,2), then x+2 and y-2.5 give (8,-0.5).
		_forceDirection *= 2f;
		if (!WorldShifter.self.isPaused)
			_forceDirection.x += 2f;
		if (transform.position.y < -1)
			_forceDirection.y -= 1f;
		else
			_forceDirection.y -= 2.5f;


		// Once the x push reaches 10, the particle component is destroyed instead of updated.
		if (_forceDirection.x >= 10)
		{
			Destroy(currentParticleSystem);
			return;
		}

		// Resized every frame to match the current particle count.
		particles = new ParticleSystem.Particle[currentParticleSystem.particleCount];
		count = currentParticleSystem.GetParticles(particles);
		for (int i = 0; i < count; i++)
		{
			if (Vector2.Distance(particles[i].position, _blackHole.position) > Vector2.Distance(transform.position, _blackHole.position))
				particles[i].velocity = -_forceDirection;

			particles[i].startColor = _colorsNormalize[Random.Range(0, colors.Length)];

			particles[i].velocity = _forceDirection;
		}

		currentParticleSystem.SetParticles(particles, count);
	}
}
