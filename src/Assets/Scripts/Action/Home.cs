using UnityEngine;

/// <summary>
/// Скрипт для домов. Выключает пол дома, после того как тот скрывается из камеры
/// </summary>
public class Home : MonoBehaviour
{
    public FloorTrigger ft;

    /// <summary>
    /// Выполняется, после того как игрорвой объект пропал из камеры
    /// </summary>
    void OnBecameInvisible()
    {
        ft.floor.SetActive(false);
    }
}
