using UnityEngine;

/// <summary>
/// Same per-level lookup as the other speed scripts, with its own values.
/// </summary>
public class speedcontrolBlue : MonoBehaviour {
	private float xspeed;

	// Use this for initialization
	void Start () {

		// Levels outside 1 to 15, or no saved levelselect, leave xspeed at its default of 0.
		if(PlayerPrefs.GetInt("levelselect") == 1){
			xspeed = 18f;}
		if(PlayerPrefs.GetInt("levelselect") == 2){
			xspeed = 20f;}
		if(PlayerPrefs.GetInt("levelselect") == 3){
			xspeed = 22f;}
		if(PlayerPrefs.GetInt("levelselect") == 4){
			xspeed = 24f;}
		if(PlayerPrefs.GetInt("levelselect") == 5){
			xspeed = 26f;}
		if(PlayerPrefs.GetInt("levelselect") == 6){
			xspeed = 28f;}
		if(PlayerPrefs.GetInt("levelselect") == 7){
			xspeed = 30f;}
		if(PlayerPrefs.GetInt("levelselect") == 8){
			xspeed = 32f;}
		if(PlayerPrefs.GetInt("levelselect") == 9){
			xspeed = 31f;}
		if(PlayerPrefs.GetInt("levelselect") == 10){
			xspeed = 35f;}
		if(PlayerPrefs.GetInt("levelselect") == 11){
			xspeed = 36f;}
		if(PlayerPrefs.GetInt("levelselect") == 12){
			xspeed = 36f;}
		if(PlayerPrefs.GetInt("levelselect") == 13){
			xspeed = 34f;}
		if(PlayerPrefs.GetInt("levelselect") == 14){
			xspeed = 31f;}
		if(PlayerPrefs.GetInt("levelselect") == 15){
			xspeed = 39f;}


		// Runs only in Start and needs a PatrolBehavior on this object.
		gameObject.GetComponent<PatrolBehavior>().patrolWalkSpeed = xspeed;
	}

	// Update is called once per frame
	void Update () {

	}
}
