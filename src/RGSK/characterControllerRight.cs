/*
 * Activates the hero named by the saved "player" preference and makes it the animated player; each
 * frame, while the bike is moving, copies this object's UIButton pressed state into that hero's
 * Animator "isRight" bool.
 */
using UnityEngine;

namespace RGSK
{
	public class characterControllerRight : MonoBehaviour
	{
		public GameObject player;
		public GameObject super;
		public GameObject spider;
		public GameObject hulk;
		public GameObject bike;
		
		void Awake()
		{
			
			
			// If no name matches, player keeps whatever object the Inspector assigned.
			if (PlayerPrefs.GetString ("player") == "New Spiderman") {
				
				spider.SetActive(true);
				player = spider;		
			}
			if (PlayerPrefs.GetString ("player") == "New Superman") {
				
				super.SetActive(true);
				player = super;
				
			}
			
			if (PlayerPrefs.GetString ("player") == "New Hulk") {
				
				hulk.SetActive(true);
				player = hulk;
				
			}
		}
		
		// Use this for initialization
		void Start()
		{
			
			
			
		}
		
		// Update is called once per frame
		void Update()
		{
			
			
			if (bike.GetComponent<Motorbike_Controller>().currentSpeed >1) {
				
				player.GetComponent<Animator> ().SetBool ("isRight", gameObject.GetComponent<UIButton> ().buttonPressed);
			}
		}
	}
}
