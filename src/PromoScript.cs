/*
 * Three button handlers, each passing one fixed store page URL to Application.OpenURL.
 */
using UnityEngine;

public class PromoScript : MonoBehaviour {

	string str1 = "https://play.google.com/store/apps/details?id=com.example.promo.game1";
	string str2 = "https://play.google.com/store/apps/details?id=com.example.promo.game2";
	string str3 = "https://play.google.com/store/apps/details?id=com.example.promo.game3";

	public void _OnPromoLink1(){
		Application.OpenURL(str1);
	}
	public void _OnPromoLink2(){
		Application.OpenURL(str2);
	}
	public void _OnPromoLink3(){
		Application.OpenURL(str3);
	}
}
