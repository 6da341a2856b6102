/*
 * ShowDeletedMessage sets timeLimit to 3, and Update shows the sign until the value falls to 1,
 * about two seconds, then hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameDeleted : MonoBehaviour {

public Text sign;
public float timeLimit;	

	public void Update () {
	if(!(timeLimit<=1)){
	sign.gameObject.active=true;
	timeLimit-=Time.deltaTime;
	}
	else{
	sign.gameObject.active=false;	
	}
	}
	public void ShowDeletedMessage () {
	sign.gameObject.active=true;
	timeLimit=3;
	}
}
