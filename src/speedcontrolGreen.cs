/*
 * Looks up a speed for the saved levelselect level once at start and writes it into the
 * PatrolBehavior on the same game object.
 */
using UnityEngine;

public class speedcontrolGreen : MonoBehaviour {

	private float speed;

	// Use this for initialization
	void Start () {

		// Each check rereads PlayerPrefs and at most one matches; an unset key reads as 0, which
		// matches none and leaves speed at 0.
		if(PlayerPrefs.GetInt("levelselect") == 1){
			speed = 15f;}
		if(PlayerPrefs.GetInt("levelselect") == 2){
			speed = 18f;}
		if(PlayerPrefs.GetInt("levelselect") == 3){
			speed = 20f;}
		if(PlayerPrefs.GetInt("levelselect") == 4){
			speed = 24f;}
		if(PlayerPrefs.GetInt("levelselect") == 5){
			speed = 27f;}
		if(PlayerPrefs.GetInt("levelselect") == 6){
			speed = 29f;}
		if(PlayerPrefs.GetInt("levelselect") == 7){
			speed = 33f;}
		if(PlayerPrefs.GetInt("levelselect") == 8){
			speed = 34f;}
		if(PlayerPrefs.GetInt("levelselect") == 9){
			speed = 31f;}
		if(PlayerPrefs.GetInt("levelselect") == 10){
			speed = 32f;}
		if(PlayerPrefs.GetInt("levelselect") == 11){
			speed = 31f;}
		if(PlayerPrefs.GetInt("levelselect") == 12){
			speed = 36f;}
		if(PlayerPrefs.GetInt("levelselect") == 13){
			speed = 31f;}
		if(PlayerPrefs.GetInt("levelselect") == 14){
			speed = 37f;}
		if(PlayerPrefs.GetInt("levelselect") == 15){
			speed = 36f;}

		// For example, level 8 writes 34 and level 15 writes 36.
		gameObject.GetComponent<PatrolBehavior>().patrolWalkSpeed = speed;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
