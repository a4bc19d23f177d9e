using UnityEngine;

/// <summary>
/// Полоска при атаке игрока, которая увеличивается при удачном уклонении, 
/// и уменьшается со временем 
/// 2f   - максимум
/// 1f   - минимум
/// </summary>
public class LiveBar : MonoBehaviour
{

    void Update()
    {
        if (transform.localScale.x > 1f)
            transform.localScale = new Vector3(transform.localScale.x - Time.deltaTime, transform.localScale.y - Time.deltaTime);
        else
            transform.localScale = new Vector3(1f, 1f, 1f);

    }

    public void API_MakeBig()
    {
        transform.localScale = new Vector3(2, 2, 1);
    }
}
