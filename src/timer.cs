/*
 * Counts down a per-level time limit, shows it as mm:ss in a UI Text every frame, and saves the
 * remaining seconds to PlayerPrefs under timeNote.
 */
using UnityEngine;
using UnityEngine.UI;

public class timer : MonoBehaviour {

	public Text timeText;
	public float timerZ;

	// Use this for initialization
	void Start () {
		// Fallback kept for levels outside 1 to 15 or an unset levelselect.
		timerZ = 80f;


		if(PlayerPrefs.GetInt("levelselect") == 1){
			timerZ = 80f;}
		if(PlayerPrefs.GetInt("levelselect") == 2){
			timerZ = 85f;}
		if(PlayerPrefs.GetInt("levelselect") == 3){
			timerZ = 70f;}
		if(PlayerPrefs.GetInt("levelselect") == 4){
			timerZ = 80f;}
		if(PlayerPrefs.GetInt("levelselect") == 5){
			timerZ = 85f;}
		if(PlayerPrefs.GetInt("levelselect") == 6){
			timerZ = 70f;}
		if(PlayerPrefs.GetInt("levelselect") == 7){
			timerZ = 75f;}
		if(PlayerPrefs.GetInt("levelselect") == 8){
			timerZ = 65f;}
		if(PlayerPrefs.GetInt("levelselect") == 9){
			timerZ = 60f;}
		if(PlayerPrefs.GetInt("levelselect") == 10){
			timerZ = 60f;}
		if(PlayerPrefs.GetInt("levelselect") == 11){
			timerZ = 60f;}
		if(PlayerPrefs.GetInt("levelselect") == 12){
			timerZ = 60f;}
		if(PlayerPrefs.GetInt("levelselect") == 13){
			timerZ = 60f;}
		if(PlayerPrefs.GetInt("levelselect") == 14){
			timerZ = 60f;}
		if(PlayerPrefs.GetInt("levelselect") == 15){
			timerZ = 55f;}
	}

	// Update is called once per frame
	void Update () {

		// For example, 85 seconds gives minutes 1 and seconds 25, shown as "01:25".
		int minutes = Mathf.FloorToInt(timerZ / 60F);
		int seconds = Mathf.FloorToInt(timerZ - minutes * 60);
		timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
	
		// Subtracted after display, so each frame shows the time left at its start.
		timerZ -= Time.deltaTime;

		// Rewritten every frame, so the stored value tracks the latest remaining time.
		PlayerPrefs.SetFloat("timeNote", timerZ);
	}
}
