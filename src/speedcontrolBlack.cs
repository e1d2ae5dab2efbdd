using UnityEngine;

/// <summary>
/// Sets this object's patrol speed once at start, picked by the saved levelselect value.
/// </summary>
public class speedcontrolBlack : MonoBehaviour {
    private float speed;

    // Use this for initialization
    void Start () {

		// Any level outside 1 to 15, including the 0 PlayerPrefs returns when the key is unset,
		// leaves speed at 0.
		if(PlayerPrefs.GetInt("levelselect") == 1){
		speed = 19f;}
		if(PlayerPrefs.GetInt("levelselect") == 2){
		speed = 21f;}
		if(PlayerPrefs.GetInt("levelselect") == 3){
		speed = 23f;}
		if(PlayerPrefs.GetInt("levelselect") == 4){
			speed = 24f;}
		if(PlayerPrefs.GetInt("levelselect") == 5){
			speed = 25f;}
		if(PlayerPrefs.GetInt("levelselect") == 6){
			speed = 26f;}
		if(PlayerPrefs.GetInt("levelselect") == 7){
			speed = 26f;}
		if(PlayerPrefs.GetInt("levelselect") == 8){
			speed = 27f;}
		if(PlayerPrefs.GetInt("levelselect") == 9){
			speed = 29f;}
		if(PlayerPrefs.GetInt("levelselect") == 10){
			speed = 26f;}
		if(PlayerPrefs.GetInt("levelselect") == 11){
			speed = 28f;}
		if(PlayerPrefs.GetInt("levelselect") == 12){
			speed = 29f;}
		if(PlayerPrefs.GetInt("levelselect") == 13){
			speed = 30f;}
		if(PlayerPrefs.GetInt("levelselect") == 14){
			speed = 31f;}
		if(PlayerPrefs.GetInt("levelselect") == 15){
			speed = 37f;}

		// Needs a PatrolBehavior on the same object.
		gameObject.GetComponent<PatrolBehavior>().patrolWalkSpeed = speed;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
