/*
 * Hides this shield object ten seconds after InvokeSelfDestruct, then re-enables the given shield
 * button.
 */
using UnityEngine;
using UnityEngine.UI;


public class ShieldAutoDestruct : MonoBehaviour {

	public GameObject ShieldButton;

	public void InvokeSelfDestruct () {
		Invoke ("selfDestruct", 10f);
	}
	
	void selfDestruct () {
		gameObject.SetActive (false);
		ShieldButton.GetComponent<Button>().interactable = true;
	}
	}
