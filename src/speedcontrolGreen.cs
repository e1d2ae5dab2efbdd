using UnityEngine;

/// <summary>
/// Applies a level-specific patrol speed once, from the saved levelselect value.
/// </summary>
public class speedcontrolGreen : MonoBehaviour {

	private float xspeed;

	// Use this for initialization
	void Start () {

		// An unset levelselect reads as 0, matches no branch, and leaves the speed at 0.
		if(PlayerPrefs.GetInt("levelselect") == 1){
			xspeed = 15f;}
		if(PlayerPrefs.GetInt("levelselect") == 2){
			xspeed = 18f;}
		if(PlayerPrefs.GetInt("levelselect") == 3){
			xspeed = 20f;}
		if(PlayerPrefs.GetInt("levelselect") == 4){
			xspeed = 24f;}
		if(PlayerPrefs.GetInt("levelselect") == 5){
			xspeed = 27f;}
		if(PlayerPrefs.GetInt("levelselect") == 6){
			xspeed = 29f;}
		if(PlayerPrefs.GetInt("levelselect") == 7){
			xspeed = 33f;}
		if(PlayerPrefs.GetInt("levelselect") == 8){
			xspeed = 34f;}
		if(PlayerPrefs.GetInt("levelselect") == 9){
			xspeed = 31f;}
		if(PlayerPrefs.GetInt("levelselect") == 10){
			xspeed = 32f;}
		if(PlayerPrefs.GetInt("levelselect") == 11){
			xspeed = 31f;}
		if(PlayerPrefs.GetInt("levelselect") == 12){
			xspeed = 36f;}
		if(PlayerPrefs.GetInt("levelselect") == 13){
			xspeed = 31f;}
		if(PlayerPrefs.GetInt("levelselect") == 14){
			xspeed = 37f;}
		if(PlayerPrefs.GetInt("levelselect") == 15){
			xspeed = 36f;}

		// Needs PatrolBehavior on the same object.
		gameObject.GetComponent<PatrolBehavior>().patrolWalkSpeed = xspeed;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
