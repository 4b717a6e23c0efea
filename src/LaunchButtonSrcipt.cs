/*
 * Works as a touch launch button. The first press records its pointer id, sets CanFire and enables
 * hatController. Only that same pointer's release hides the power canvas and the button, removes a
 * ball icon and saves stock to TrialPowerSaver in scenes 43 to 45, or to PowerSaver elsewhere. An
 * extra instance destroys itself in Awake.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class LaunchButtonSrcipt : MonoBehaviour, IPointerDownHandler , IPointerUpHandler{

	bool CanFire;
	bool touched;
	int pointerID;
	public static LaunchButtonSrcipt LBobj = null;
	public TouchControl1 hatController;
	public GameObject LaunchBAnim;



	void Awake()
	{
		touched = false;
		if (LBobj == null)
		{
			LBobj = this;
		}
		else if(LBobj != this)
		{
			Destroy(this.gameObject);
		}
	}


	public void OnPointerDown (PointerEventData data) {
		if(!touched) {
			touched = true;
			pointerID = data.pointerId;

			CanFire = true;
			hatController.ToggleControl(true);
		} 
	}

	public void OnPointerUp (PointerEventData data ) {
		if(data.pointerId == pointerID) {
			GM.instance.PowerCanvas.enabled = false;
			CanFire = false;
			touched = false;
			this.gameObject.SetActive (false);
			LaunchBAnim.SetActive (false);
			GM.instance.DestroyBallIcon ();

			if (SceneManager.GetActiveScene().buildIndex >= 43 && SceneManager.GetActiveScene().buildIndex <= 45)
			{
				TrialPowerSaver.PowerControler.Save ();
			}
			else
			{
				PowerSaver.PowerControler.Save ();
			}

		} 
	}


	public bool FunCanFir()

	{
		
		return CanFire;
	}

}
