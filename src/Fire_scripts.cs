/*
 * Spawns a bullet at the spawn point on each primary mouse press read through ControlFreak2,
 * launches it forward at 60 units per second and destroys it two seconds later.
 */
using UnityEngine;

public class Fire_scripts : MonoBehaviour
{
	public GameObject bulletPrefab;		
	public Transform bulletSpawn;

	void Start()
	{
		
	}

	void Update()
	{
		if (ControlFreak2.CF2Input.GetMouseButtonDown(0))		
		{
			Fire();
		}
			
	}																			

	void Fire()	
	{
		var bullet = Instantiate(bulletPrefab, bulletSpawn.position, bulletSpawn.rotation);
		bullet.GetComponent<Rigidbody>().velocity = bullet.transform.forward * 60;
		Destroy(bullet, 2.0f);
	}


}
