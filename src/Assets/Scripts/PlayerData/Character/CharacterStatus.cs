/*
 * On Awake, reads the selected character's HP and chakra maximums from the menu's character list,
 * starts both at full, and fills both bar images.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterStatus : MonoBehaviour
{
  private float _maxHP;
  private float _currentHP;

  private float _maxChakra;
  private float _currentChakra;

  public Image imageLives;
  public Image imageChakra;
  public Menu menu;

  private void Awake()
  {
    _maxHP = menu._characters[DataSaver.SelectedCharacter].HP;
    _currentHP = _maxHP;

    _maxChakra = menu._characters[DataSaver.SelectedCharacter].ChakraVolume;
    _currentChakra = _maxChakra;

    // Both fill amounts are 1 here.
    imageLives.fillAmount = _currentHP / _maxHP;
    imageChakra.fillAmount = _currentChakra / _maxChakra;
  }
}
