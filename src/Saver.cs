/*
 * Stores game progress and settings in PlayerPrefs through one persistent instance. Per-slot
 * values use keys made of slotName, an underscore and the field name, so SetSlotName must come
 * before slot reads and writes. GetName and SetName with an explicit slot argument skip the
 * current slot. Volume, FX volume, the accelerometer, motion blur, bloom and language use
 * unprefixed keys that all slots share.
 */
using UnityEngine;
using System;
public class Saver : MonoBehaviour {
	public static Saver instance;
	
	/// <summary>
	/// Prefix for per-slot keys; SetSlotName sets it and UnSetSlot clears it.
	/// </summary>
	string slotName = string.Empty;
	
	void Awake ()
	{
		// A later copy leaves instance to the first one, so Start's duplicate check removes it.
		if(instance == null)
			instance=this;
	}
	
	// Use this for initialization
	void Start () {
		if(instance != null && instance != this)
		{
			DestroyImmediate(this.gameObject);
		}
		
		// Keeps the saver across scene loads.
		DontDestroyOnLoad(this);
	}
	
#region global slot operations
	
	public void UnSetSlot()
	{
		slotName = string.Empty;
	}
	
	public void SetSlotName(string name)
	{
		// The name is trimmed, so "Slot1 " and "Slot1" address the same keys.
		slotName = name.Trim();
	}
	
	public string GetName(string slotN)
	{
		return GetString("Name",slotN);
	}
	
	public void SetName(string name, string slotN)
	{
		SetString("Name",name,slotN);
	}
	
	string GetString(string what, string slotN)
	{
		// Returns an empty string when the slot has no stored value.
		return PlayerPrefs.GetString(slotN+"_"+what, string.Empty);
	}
	
	void SetString(string what,string value)
	{
		PlayerPrefs.SetString(slotName+"_"+what,value);
	}
	
	void SetString(string what,string value, string slotN)
	{
		PlayerPrefs.SetString(slotN+"_"+what,value);
	}
	
	public void ClearAllSlots()
	{
		// Removes every PlayerPrefs key, including unprefixed settings such as volume, language
		// and bloom, not only slot data.
		PlayerPrefs.DeleteAll();
	}
	
	#endregion
	#region static global operations
	
	public int GetLevel()
	{
		// Level defaults to -1 when never saved, so an unsaved level can be told apart from level
		// 0. The other int getters default to 0.
		return Get("Level",true);
	}
	
	public int GetGlobalRed()
	{
		return Get("GlobalRed");
	}
	
	public int GetGlobalGreen()
	{
		return Get("GlobalGreen");
	}
	
	public int GetGlobalBlue()
	{
		return Get("GlobalBlue");
	}
	
	public int GetRed()
	{
		return Get("Red");
	}
	
	public int GetGreen()
	{
		return Get("Green");
	}
	
	public int GetBlue()
	{
		return Get("Blue");
	}
	public int GetColor()
	{
		return Get("Color");
	}
	
	public string GetGene()
	{
		return	GetString("Gene");
	}
	public void GetAchivments()
	{
		// Hands the stored string to AchivmentForGC.instance.GetFromSave. SetAchivments stores the
		// output of PrepareToSave under the same key.
		AchivmentForGC.instance.GetFromSave( GetString("Achivments") );
	}
	public string GetLevels()
	{
		return GetString("Levels");
	}
	
	public float GetVolume()
	{
		// Volume and FX volume default to 1 when never saved.
		return GetGlobal("Volume");
	}
	
	public float GetFX()
	{
		return GetGlobal("FXVolume");
	}
	
	public bool GetAccelerometer()
	{
		// A missing key reads as 0, so the accelerometer is off by default.
		if(PlayerPrefs.GetInt("accelerometer")!=0)
			return true;
		
		return false;
	}
	
	public Vector3 GetAccAxis()
	{
		Vector3 v;
		// Axes never saved read as 0.
		v.x=PlayerPrefs.GetFloat("accaxisx");
		v.y=PlayerPrefs.GetFloat("accaxisy");
		v.z=PlayerPrefs.GetFloat("accaxisz");
		
		return v;
	}
	
	public bool GetHelpPopup()
	{
		// If nothing is stored, the popup is shown. Otherwise the "True" or "False" text written
		// by SetHelpPopup is converted back to a bool.
		string _value=GetString("HelpPopup");
		if(_value==string.Empty){
			return true;
		}
		return System.Convert.ToBoolean(_value);
	}
		//blur i bloom now are not slot related, as more like an option);
	public static bool GetMotionBlur () {
		// With no stored value, motion blur is on.
		return PlayerPrefs.GetInt( "MotionBlur", 1 ) == 1;
	}
	
	public static void SetMotionBlur (bool value) {
		if ( value ) {
			PlayerPrefs.SetInt( "MotionBlur", 1);
		} else {
			PlayerPrefs.SetInt( "MotionBlur", 0);
		}
	}
	
	
	public static bool GetBloom () {
		return PlayerPrefs.GetInt( "Bloom", 1 ) == 1;
	}
	
	public static void SetBloom (bool value) {
		if ( value ) {
			PlayerPrefs.SetInt( "Bloom", 1);
		} else {
			PlayerPrefs.SetInt( "Bloom", 0);
		}
	}
	public static string GetLang()
	{
		// 1 gives PL; 0 (unset) and -1 both give EN.
		int l=PlayerPrefs.GetInt("Lang", 0);
		if(l==1){
			return "PL";
		}
		return "EN";
	}
	public static bool IsLangSet()
	{
		// SetLang writes -1 for anything other than PL, so after any SetLang call this returns
		// true. It returns false only while the key has never been written.
		return !(PlayerPrefs.GetInt( "Lang", 0 )==0);
	}
	public static void SetLang(string lang)
	{
		if(lang=="PL"){
			PlayerPrefs.SetInt("Lang",1);
		}else{
			PlayerPrefs.SetInt("Lang",-1);
		}
	}
	#endregion
	#region static slot operations
	
	public void SetHelpPopup(bool value)
	{
		// Stored as the text "True" or "False", which GetHelpPopup reads back.
		Set("HelpPopup",value.ToString());
	}
	
	public void SetLevel(int value)
	{
		Set("Level",value);
	}
	
	public void SetGlobalRed(int value)
	{
		Set("GlobalRed",value);
	}
	
	public void SetGlobalGreen(int value)
	{
		Set("GlobalGreen",value);
	}
	
	public void SetGlobalBlue(int value)
	{
		Set("GlobalBlue",value);
	}
	
	
	
	public void SetRed(int value)
	{
		Set("Red",value);
	}
	
	public void SetGreen(int value)
	{
		Set("Green",value);
	}
	
	public void SetBlue(int value)
	{
		Set("Blue",value);
	}
	
	public void SetColor(int value)
	{
		Set("Color",value);
	}
	
	public void SetGene(string value)
	{
		Set ("Gene",value);
	}
	
	public void SetAchivments()
	{
		Set ("Achivments",AchivmentForGC.instance.PrepareToSave());
	}
	
	public void SetLevels(string value)
	{
		Set ("Levels",value);
	}
	
	public void SetVolume(float value)
	{
		SetGlobal ("Volume",value);
	}
	
	public void SetFX(float value)
	{
		SetGlobal ("FXVolume",value);
	}
	
	public void SetAccelerometer(bool value)
	{
		// Stored as 1 or 0 under an unprefixed key, so every slot shares it.
		PlayerPrefs.SetInt("accelerometer", value ? 1 : 0);
	}
	
	public void SetAccAxis(Vector3 value)
	{
		PlayerPrefs.SetFloat("accaxisx", value.x);
		PlayerPrefs.SetFloat("accaxisy", value.y);
		PlayerPrefs.SetFloat("accaxisz", value.z);
	}
	#endregion
	#region static operations
	
	public string GetName()
	{
		return GetString("Name");
	}
	
	string GetString(string what)
	{
		// Unlike the two-argument overload, this reads from the current slot.
		return PlayerPrefs.GetString(slotName+"_"+what);
	}
	
	int Get(string what)
	{
		return PlayerPrefs.GetInt(slotName+"_"+what);
	}
	
	int Get(string what, bool isLevel) // for levels to be proper
	{
		return PlayerPrefs.GetInt(slotName+"_"+what,-1);
	}
	
	float GetGlobal(string what)
	{
		// Unprefixed key with a default of 1, shared by all slots.
		return PlayerPrefs.GetFloat(what,1f);
	}
	
	
	void Set(string what,int value)
	{
		PlayerPrefs.SetInt(slotName+"_"+what,value);
	}
	
	void Set(string what,string value)
	{
		PlayerPrefs.SetString(slotName+"_"+what,value);
	}
	
	void SetGlobal(string what,float value)
	{
		PlayerPrefs.SetFloat(what,value);
	}
	
	public void ClearSlot()
	{
		// Removes every per-slot field except Name; DeleteSlot removes Name as well.
		DeleteKey("Level");
		DeleteKey("Red");
		DeleteKey ("Green");
		DeleteKey ("Blue");
		DeleteKey ("GlobalRed");
		DeleteKey ("GlobalGreen");
		DeleteKey ("GlobalBlue");
		DeleteKey ("Color");
		DeleteKey ("Gene");
		DeleteKey ("Achivments");
		DeleteKey ("Levels");
		DeleteKey ("HelpPopup");
		
		PlayerPrefs.DeleteKey(instance.GetName());
	}
	
	public void Save()
	{
		// Writes pending PlayerPrefs changes to storage.
		PlayerPrefs.Save ();
	}
	
	public void DeleteSlot()
	{
		ClearSlot();
		DeleteKey ("Name");
	}
	
	void DeleteKey(string what)
	{
		PlayerPrefs.DeleteKey(slotName+"_"+what);
	}
	#endregion
}
