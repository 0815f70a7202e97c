/*
 * Switches between two UI panels: each Select_ method runs a coroutine that plays the old panel's
 * Hide_Panel animation, waits for its length, then swaps which panel is active and plays
 * Show_Panel.
 */
using UnityEngine;
using System.Collections;

public class ChangePanel : MonoBehaviour {
public CanvasGroup PanelStart, MainPanel;
	
	// Use this for initialization
	void Start () {
		PanelStart.gameObject.SetActive(true);
		 MainPanel.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	
	public void Select_Panel_PANELStart()
	{
		ChangePanels  (MainPanel, PanelStart);
	}
	
	
	
	public void Select_Panel_MainPanel()
	{
		ChangePanels  (PanelStart, MainPanel);
	}
	
	
	
	void ChangePanels(CanvasGroup oldPanel, CanvasGroup newPanel)
	{
		StartCoroutine(ChangingPanels(oldPanel,  newPanel));
	}
	
	
	
	IEnumerator ChangingPanels(CanvasGroup oldPanel, CanvasGroup newPanel)
	{

		// Raycasts are blocked first so the old panel takes no clicks while it animates out.
		oldPanel.blocksRaycasts = false;

		
		oldPanel.GetComponent<Animation>().Play("Hide_Panel");
		
		yield return new WaitForSeconds(oldPanel.GetComponent<Animation>()["Hide_Panel"].length);
		
		oldPanel.gameObject.SetActive(false);
		
		newPanel.gameObject.SetActive(true);
		
	
		newPanel.blocksRaycasts = true;
		
		
		newPanel.GetComponent<Animation>().Play("Show_Panel");
		
	}


		
}
