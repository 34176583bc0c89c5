/*
 * The unlocked achievements, read from and written to the text that Saver keeps: their ids,
 * separated by ';'.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AchivmentForGC : MonoBehaviour
{
    public static AchivmentForGC instance;
    private List<string> unlocked = new List<string>();

    private void Awake()
    {
        instance = this;
    }

    public void GetFromSave(string text)
    {
        unlocked = new List<string>(text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
    }

    public string PrepareToSave()
    {
        return string.Join(";", unlocked.ToArray());
    }
}
