/*
 * Reads the static level number that sceneManager sets before gameplay and, in Start, activates
 * the matching level root and moves the player onto that level's spawn marker. Each of the fifteen
 * levelN methods pairs the L object and the ref object of the same number, copying both position
 * and rotation from the marker. Level roots are only switched on here, never off, so they need to
 * start inactive in the scene. A level value outside 1 to 15, including the default 0, matches no
 * branch: every level stays inactive and the player stays where it was placed.
 */
using UnityEngine;

namespace EVP{
public class managelevel : MonoBehaviour {


		/// <summary>
		/// Level roots, one per stage; LN is activated for stage N.
		/// </summary>
		public GameObject L1, L2, L3, L4, L5, L6, L7, L8, L9, L10, L11, L12,L13,L14,L15;
		/// <summary>
		/// refN is the spawn marker for stage N, and the player takes its position and rotation.
		/// </summary>
		public GameObject player, ref1,ref2,ref3,ref4,ref5,ref6,ref7,ref8,ref9,ref10,ref11,ref12,ref13,ref14,ref15;
		public bool c;
		public AudioClip impact;
		public AudioSource audioSrc;

		void Start () {
			// Runs once when the scene starts, so sceneManager.level must already hold the chosen
			// stage; for example, level 3 calls level3, which enables L3 and places the player at
			// ref3.
			if(sceneManager.level == 1){
				level1 ();
			}else if (sceneManager.level == 2) {
				level2 ();
			}else if (sceneManager.level == 3) {
				level3 ();
			}else if (sceneManager.level == 4) {
				level4 ();
			}else if (sceneManager.level == 5) {
				level5 ();
			}else if (sceneManager.level == 6) {
				level6 ();
			}else if (sceneManager.level == 7) {
				level7 ();
			}else if (sceneManager.level == 8) {
				level8 ();
			}else if (sceneManager.level == 9) {
				level9 ();
			}else if (sceneManager.level == 10){
				level10();
			}else if (sceneManager.level == 11){
				level11();
			}else if (sceneManager.level == 12){
				level12();
			}else if (sceneManager.level == 13){
				level13();
			}else if (sceneManager.level == 14){
				level14();
			}else if (sceneManager.level == 15){
				level15();
			}
				
			
		}

		void Update () {
		
		}

		public void level1(){
			L1.SetActive (true);
			Debug.Log ("1 is called");
			// Position and rotation are copied separately; the player's scale is left unchanged.
			player.transform.position = ref1.transform.position;
			player.transform.rotation = ref1.transform.rotation;
		}

		public void level2(){
			L2.SetActive (true);
			player.transform.position = ref2.transform.position;
			player.transform.rotation = ref2.transform.rotation ;

		}
		public void level3(){
			L3.SetActive (true);
			player.transform.position = ref3.transform.position;
			player.transform.rotation = ref3.transform.rotation;
		}
		public void level4(){
			L4.SetActive (true);
			player.transform.position = ref4.transform.position;
			player.transform.rotation = ref4.transform.rotation; 
		}
		public void level5(){
			L5.SetActive (true);
			player.transform.position = ref5.transform.position;
			player.transform.rotation = ref5.transform.rotation; 

		}
		public void level6(){
			L6.SetActive (true);
			player.transform.position = ref6.transform.position;
			player.transform.rotation = ref6.transform.rotation; 
		}
		public void level7(){
			L7.SetActive (true);
			player.transform.position = ref7.transform.position;
			player.transform.rotation = ref7.transform.rotation; 
		}
		public void level8(){
			L8.SetActive (true);
			player.transform.position = ref8.transform.position;
			player.transform.rotation = ref8.transform.rotation; 
		}
		public void level9(){
			L9.SetActive (true);
			player.transform.position = ref9.transform.position;
			player.transform.rotation = ref9.transform.rotation; 
		}
		public void level10(){
			L10 .SetActive (true);
			player.transform.position = ref10.transform.position;
			player.transform.rotation = ref10.transform.rotation; 
		}
		public void level11(){
			L11.SetActive (true);
			player.transform.position = ref11.transform.position;
			player.transform.rotation = ref11.transform.rotation; 
		}
		public void level12(){
			L12.SetActive (true);
			player.transform.position = ref12.transform.position;
			player.transform.rotation = ref12.transform.rotation; 
		}
		public void level13(){
			L13.SetActive (true);
			player.transform.position = ref13.transform.position;
			player.transform.rotation = ref13.transform.rotation; 
		}
		public void level14(){
			L14.SetActive (true);
			player.transform.position = ref14.transform.position;
			player.transform.rotation = ref14.transform.rotation; 
		}
		public void level15(){
			L15.SetActive (true);
			player.transform.position = ref15.transform.position;
			player.transform.rotation = ref15.transform.rotation; 
		}

	}
}
