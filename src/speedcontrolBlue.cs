/*
 * Sets the patrol walk speed of its own game object once, at start, from a fixed table keyed by
 * the level number saved in PlayerPrefs under levelselect.
 */
using UnityEngine;

public class speedcontrolBlue : MonoBehaviour {
	/// <summary>
	/// Read only once, when it is copied into PatrolBehavior at the end of Start.
	/// </summary>
	private float speed;

	// Use this for initialization
	void Start () {

		// Levels outside 1 to 15, or no saved levelselect, leave speed at its default of 0.
		if(PlayerPrefs.GetInt("levelselect") == 1){
			speed = 18f;}
		if(PlayerPrefs.GetInt("levelselect") == 2){
			speed = 20f;}
		if(PlayerPrefs.GetInt("levelselect") == 3){
			speed = 22f;}
		if(PlayerPrefs.GetInt("levelselect") == 4){
			speed = 24f;}
		if(PlayerPrefs.GetInt("levelselect") == 5){
			speed = 26f;}
		if(PlayerPrefs.GetInt("levelselect") == 6){
			speed = 28f;}
		if(PlayerPrefs.GetInt("levelselect") == 7){
			speed = 30f;}
		if(PlayerPrefs.GetInt("levelselect") == 8){
			speed = 32f;}
		if(PlayerPrefs.GetInt("levelselect") == 9){
			speed = 31f;}
		if(PlayerPrefs.GetInt("levelselect") == 10){
			speed = 35f;}
		if(PlayerPrefs.GetInt("levelselect") == 11){
			speed = 36f;}
		if(PlayerPrefs.GetInt("levelselect") == 12){
			speed = 36f;}
		if(PlayerPrefs.GetInt("levelselect") == 13){
			speed = 34f;}
		if(PlayerPrefs.GetInt("levelselect") == 14){
			speed = 31f;}
		if(PlayerPrefs.GetInt("levelselect") == 15){
			speed = 39f;}


		// Needs a PatrolBehavior on the same game object, or this throws; for example, level 10
		// writes 35 here.
		gameObject.GetComponent<PatrolBehavior>().patrolWalkSpeed = speed;
	}

	// Update is called once per frame
	void Update () {

	}
}
