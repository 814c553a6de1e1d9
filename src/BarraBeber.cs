using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Wraps the Slider on the same GameObject; its methods only work after Awake has cached it.
/// </summary>
public class BarraBeber : MonoBehaviour
{

    private Slider slider;
    private void Awake()
    {
        slider = GetComponent<Slider>();
    }

    public void CambiarNivelMaximo(float nivelMaximo)
    {
        slider.maxValue = nivelMaximo;
    }

    public void CambiarNivelActual(float nivelActual)
    {
        slider.value = nivelActual;
    }

    /// <summary>
    /// Sets the maximum before the value, so a value above the old maximum is not clamped by the
    /// slider.
    /// </summary>
    public void InicializarBarra(float nivelActual, float nivelMaximo)
    {
        CambiarNivelMaximo(nivelMaximo);
        CambiarNivelActual(nivelActual);
    }
}
