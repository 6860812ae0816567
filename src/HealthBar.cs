using UnityEngine;
using UnityEngine.UI;

public class HealthBar : MonoBehaviour
{
    public Slider slider;

    //sets the bar's maximum and fills it
    public void SetMaxHealth(int health)
    {
        slider.maxValue = health;
        slider.value = health;
    }

    //shows the current health on the bar
    public void SetHealth(int health)
    {
        slider.value = health;
    }
}
