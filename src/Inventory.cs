/*
 * Holds the picked-up items as a Transform array. The array is copied into a UnityScript Array and
 * rebuilt whenever an item is added or removed.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class Inventory : MonoBehaviour {
	public Transform[] Contents;
	
	
	public virtual void AddItem ( Transform Item  ){
		Array tmpArray = new Array(Contents);
		tmpArray.Add(Item);
		Debug.Log(Item.name + " Has been added to inventroy");
		Contents = ((Transform[])(tmpArray.ToBuiltin(typeof(Transform))));
		
	}
	
	/// <summary>
	/// Removes only the first matching entry and then stops the loop; if Item is not present,
	/// Contents stays as it was.
	/// </summary>
	public virtual void RemoveItem ( Transform Item  ){
		print("made it here");
		Array tmp = new Array(Contents);
		int count = 0;
		bool removed = false;
		foreach(Transform _Object in tmp)
		{  
			if(_Object == Item )
			{
				Debug.Log(Item.name + " Has been removed from inventroy");
				tmp.RemoveAt(count);  
				removed= true;
			}
			count ++;
			if (removed){
				Contents = ((Transform[])(tmp.ToBuiltin(typeof(Transform))));
				break;
			}
		}
	}
}
