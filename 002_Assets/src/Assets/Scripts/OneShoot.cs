/*
 * Hides the assigned panel when its cancel button calls cancelPainel.
 */
using UnityEngine;

public class CancelarMenu : MonoBehaviour {

	public GameObject fecharPainel;

	public void cancelPainel()
    {
        fecharPainel.SetActive(false);
    }
}
