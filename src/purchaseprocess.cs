using UnityEngine;
using UnityEngine.Purchasing;

// Buy button of a gun panel in the menu. Buys register entry index through the store (product
// "gun"+index); only a paid answer marks the gun bought, keeps it in PlayerPrefs and raises onrefresh.
public class purchaseprocess : MonoBehaviour {

	public delegate void refresher();
	public static event refresher onrefresh;
	public int index;

	public void buy () {
		Store.Buy("gun" + index, paid => {
			if (!paid) return;
			register.ins.registers[index].purchased = 1;
			PlayerPrefs.SetInt("purchased" + index, 1);
			register.ins.purchaselevel++;
			PlayerPrefs.SetInt("purchaselevel", register.ins.purchaselevel);
			if (onrefresh != null) onrefresh();
		});
	}
}
