/*
 * Sends the current counts of two Counter components to the SequenceManager singleton when Pedir
 * is called.
 */
using UnityEngine;

public class PedirBebidas : MonoBehaviour
{
    [SerializeField]
    private Counter chupitos;

    [SerializeField]
    private Counter cubatas;

    public void Pedir()
    {
        SequenceManager.Instance.BebidaPedida(chupitos.count, cubatas.count);
    }
}
