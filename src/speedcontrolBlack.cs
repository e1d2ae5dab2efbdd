using UnityEngine;

/// <summary>
/// Sets this object's patrol speed once at start, picked by the saved levelselect value.
/// </summary>
public class speedcontrolBlack : MonoBehaviour {
    private float xspeed;

    // Use this for initialization
    void Start () {

		// Any level outside 1 to 15, including the 0 PlayerPrefs returns when the key is unset,
		// leaves xspeed at 0.
		if(PlayerPrefs.GetInt("levelselect") == 1){
		xspeed = 19f;}
		if(PlayerPrefs.GetInt("levelselect") == 2){
		xspeed = 21f;}
		if(PlayerPrefs.GetInt("levelselect") == 3){
		xspeed = 23f;}
		if(PlayerPrefs.GetInt("levelselect") == 4){
			xspeed = 24f;}
		if(PlayerPrefs.GetInt("levelselect") == 5){
			xspeed = 25f;}
		if(PlayerPrefs.GetInt("levelselect") == 6){
			xspeed = 26f;}
		if(PlayerPrefs.GetInt("levelselect") == 7){
			xspeed = 26f;}
		if(PlayerPrefs.GetInt("levelselect") == 8){
			xspeed = 27f;}
		if(PlayerPrefs.GetInt("levelselect") == 9){
			xspeed = 29f;}
		if(PlayerPrefs.GetInt("levelselect") == 10){
			xspeed = 26f;}
		if(PlayerPrefs.GetInt("levelselect") == 11){
			xspeed = 28f;}
		if(PlayerPrefs.GetInt("levelselect") == 12){
			xspeed = 29f;}
		if(PlayerPrefs.GetInt("levelselect") == 13){
			xspeed = 30f;}
		if(PlayerPrefs.GetInt("levelselect") == 14){
			xspeed = 31f;}
		if(PlayerPrefs.GetInt("levelselect") == 15){
			xspeed = 37f;}

		// Needs a PatrolBehavior on the same object.
		gameObject.GetComponent<PatrolBehavior>().patrolWalkSpeed = xspeed;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
