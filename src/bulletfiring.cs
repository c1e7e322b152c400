/*
 * When gunrackmain.ontriggerfiring raises this component's value and this renderer is visible,
 * spawns a copy of bullet under bullet's parent and sends the copy shoot.
 */
using UnityEngine;

public class bulletfiring : MonoBehaviour {
	public GameObject bullet;
	public string value;
	
	void OnEnable () {
		gunrackmain.ontriggerfiring+=bulletfire;
	}

	void OnDisable () {
		gunrackmain.ontriggerfiring-=bulletfire;
	}
	
	void bulletfire(string val){
		if(value!=val)
			return;
		if(!GetComponent<Renderer>().enabled)
			return;
		
		GameObject newBullet=(GameObject)Instantiate(bullet,bullet.transform.parent.transform.position,bullet.transform.parent.transform.rotation);
		newBullet.transform.parent=bullet.transform.parent;
		newBullet.transform.localScale=new Vector3(1,1,1);
		newBullet.SendMessage("shoot");
	}
}
