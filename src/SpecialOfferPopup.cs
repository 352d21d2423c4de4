/*
 * Shows offers not yet taken. Each key in SpecialOffersObscuredPrefs is read, and a stored 0 marks
 * that offer as available, with its border taken from SpecialOfferBorders at the same index.
 * Available borders are collected into NewAvaibleSpecialOfferBorders. One is shown at a time, and
 * SwapLeft and SwapRight cycle through them with wraparound. With no offer available, the popup
 * deactivates itself.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class SpecialOfferPopup : MonoBehaviour
{
	public GameObject BorderGameObject;
	public int PopupInt;
	/// <summary>
	/// Paired by index with SpecialOfferBorders, so that list needs at least as many entries.
	/// </summary>
	public List<string> SpecialOffersObscuredPrefs = new List<string>();
	public GameObject BtnLeftGO,BtnRightGO,ALlSpecialOfferGOBorder;
	public List <int> AvaibleSpecialOffersID = new List<int>();
	public int SwipeInt;
	public List<GameObject> SpecialOfferBorders = new List<GameObject>();
	public List<GameObject> NewAvaibleSpecialOfferBorders = new List<GameObject>();

	public void StartSpecial(){
		NewAvaibleSpecialOfferBorders.Clear();
		AvaibleSpecialOffersID.Clear();
		for(int i=0;i<SpecialOffersObscuredPrefs.Count;i++){

			int SpecialInt=ObscuredPrefs.GetInt(SpecialOffersObscuredPrefs[i]);
			if(SpecialInt==0){

				NewAvaibleSpecialOfferBorders.Add(SpecialOfferBorders[i]);

				PopupInt+=1;
				// IDs are running counts 1..n. The swap methods use only the list's Count.
				AvaibleSpecialOffersID.Add(PopupInt);
			}
		}
		if(PopupInt>0){
			ALlSpecialOfferGOBorder.SetActive(true);
			NewAvaibleSpecialOfferBorders[0].SetActive(true);
		}else{
			this.gameObject.SetActive(false);
		}
	}
	// Use this for initialization
	void Start(){
		for(int i=0;i<SpecialOffersObscuredPrefs.Count;i++){
			int SpecialInt=ObscuredPrefs.GetInt(SpecialOffersObscuredPrefs[i]);
			if(SpecialInt==0){
				PopupInt+=1;
			}
		}
		// Start only counts available offers to decide whether the popup stays active.
		if(PopupInt>0){
		
		}else{

			this.gameObject.SetActive(false);
		}
	}

	void OnApplicationExit()
	{
		ObscuredPrefs.SetInt("SpecialOfferBorder",0);

	}

	public void ReShowIt(){
		for(int i=0;i<SpecialOfferBorders.Count;i++){
			SpecialOfferBorders[i].SetActive(false);
		}
		NewAvaibleSpecialOfferBorders.Clear();
		AvaibleSpecialOffersID.Clear();
		// Rebuilds the available list from scratch, so offers taken since the last call drop out.
		PopupInt=0;
		for(int i=0;i<SpecialOffersObscuredPrefs.Count;i++){
			int SpecialInt=ObscuredPrefs.GetInt(SpecialOffersObscuredPrefs[i]);
			if(SpecialInt==0){
				NewAvaibleSpecialOfferBorders.Add(SpecialOfferBorders[i]);
				PopupInt+=1;
				AvaibleSpecialOffersID.Add(PopupInt);
			}
		}
		
		if(PopupInt>0){


			int SpecialOfferBorder=ObscuredPrefs.GetInt("SpecialOfferBorder");
				NewAvaibleSpecialOfferBorders[0].SetActive(true);
			ObscuredPrefs.SetInt("SpecialOfferBorder",1);
		}else{
			BorderGameObject.SetActive(false);
			this.gameObject.SetActive(false);
		}
		// With fewer than two offers there is nothing to cycle, so both arrows are hidden.
		if(AvaibleSpecialOffersID.Count<=1){
			BtnLeftGO.SetActive(false);
			BtnRightGO.SetActive(false);
		}
		if(AvaibleSpecialOffersID.Count==0){
			ALlSpecialOfferGOBorder.SetActive(false);
		}	
	}

	public void SwapRight(){
		if(AvaibleSpecialOffersID.Count>1){
			SwipeInt+=1;
			// With three offers, SwipeInt goes from 2 to 3 and wraps to 0.
			if(SwipeInt>AvaibleSpecialOffersID.Count-1){
				SwipeInt=0;
			}
			for(int i=0;i<NewAvaibleSpecialOfferBorders.Count;i++){
				NewAvaibleSpecialOfferBorders[i].SetActive(false);
			}
			NewAvaibleSpecialOfferBorders[SwipeInt].SetActive(true);
		}
	}
	
	public void SwapLeft(){
		if(AvaibleSpecialOffersID.Count>1){
			SwipeInt-=1;
			// Stepping left from 0 wraps to the last offer, Count−1.
			if(SwipeInt<0){
				SwipeInt=AvaibleSpecialOffersID.Count-1;
			}
			
			for(int i=0;i<NewAvaibleSpecialOfferBorders.Count;i++){
				NewAvaibleSpecialOfferBorders[i].SetActive(false);
			}			NewAvaibleSpecialOfferBorders[SwipeInt].SetActive(true);
			
		}
	}
	
}
