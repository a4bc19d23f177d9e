/*
 * Shows the sprite for the selected character and fades its alpha up to 0.196. It swaps the sprite
 * whenever DataSaver.SelectedCharacter changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterStyle : MonoBehaviour
{
  public Sprite[] sprites;

  private int _selectedCharacter;
  private Image _sprite;

  private void Awake()
  {
    _selectedCharacter = DataSaver.SelectedCharacter;
    _sprite = GetComponent<Image>();
    _ChangeStyle();
  }

  private void Update()
  {
    if (_sprite.color.a < 0.196f)
    {
      // Alpha rises by a quarter per second, so it goes from 0 to 0.196 in about 0.78 seconds. The
      // next branch clips any overshoot, and both branches reset RGB to white.
      _sprite.color = new Color(1, 1, 1, _sprite.color.a + Time.deltaTime / 4);
    }
    else if (_sprite.color.a > 0.196f)
    {
      _sprite.color = new Color(1, 1, 1, 0.196f);
    }

    if (_selectedCharacter == DataSaver.SelectedCharacter)
    {
      return;
    }

    _selectedCharacter = DataSaver.SelectedCharacter;

    _ChangeStyle();
  }

  private void _ChangeStyle()
  {
    // The selected index must lie within the bounds of sprites.
    _sprite.sprite = sprites[_selectedCharacter];
  }
}
