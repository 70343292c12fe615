/*
 * In levels 3, 8 and 10, moves this object toward a target at 3 units per second once the Tempark
 * image is full. Level 3 moves toward target, and levels 8 and 10 move toward targetL8.
 */
using UnityEngine;
using UnityEngine.UI;

public class MovetowardsTarget : MonoBehaviour 
{
	public Transform target, targetL8;
	public Image Tempark;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (GameManager.Instance.selected_Level == 3) 
		{
			// The object moves only while fillAmount is exactly 1. MoveTowards never overshoots,
			// so the object stops exactly at the target's position.
			if (Tempark.GetComponent<Image> ().fillAmount == 1) {
				gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, target.position, 3f * Time.deltaTime);
			}
		}
		if (GameManager.Instance.selected_Level == 8 || GameManager.Instance.selected_Level == 10) 
		{
			if (Tempark.GetComponent<Image> ().fillAmount == 1) {
				gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, targetL8.position, 3f * Time.deltaTime);
			}
		}
	}
}
