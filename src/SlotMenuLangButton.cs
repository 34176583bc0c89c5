/*
 * Checkbox language switch. Checked stores PL and 1 under the Lang preference, unchecked stores EN
 * and -1, and either way the dictionary is reloaded.
 */
using UnityEngine;

public class SlotMenuLangButton : CheckBoxButton
{
	private string lang;

    public override void onClick()
    {
		base.onClick();
		if(state)
		{
			lang = "PL";
            PlayerPrefs.SetInt("Lang",1);
			
		}else
		{
			lang = "EN";
            PlayerPrefs.SetInt("Lang", -1);
		}
		Saver.SetLang(lang);
        Dict.RefreshDict();
    }

}
