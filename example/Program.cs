/*
 * Loads the cue table without forcing a reload, after taking the persistent data path from the
 * first argument. It then prints the ACF fields, each cue sheet with its cues, and the ACB files
 * that getAcbInfoList finds.
 */
using UnityEngine;

public class Program{
	public static void Main(string[] args)
	{
		// args[0] is required; a run with no argument throws IndexOutOfRangeException before
		// anything loads.
		Application.persistentDataPath = args[0];

		CriAtomAcfInfo.GetCueInfo(false);
		CriAtomAcfInfo.AcfInfo acf = CriAtomAcfInfo.getAcfInfo();
		System.Console.WriteLine("ACF " + acf.name + " acfPath=" + acf.acfPath + " atomGuid=" + acf.atomGuid + " dspBusSetting=" + acf.dspBusSetting);
		System.Console.WriteLine("AISAC controls: " + string.Join(", ", acf.aisacControlNameList));
		foreach (CriAtomAcfInfo.AcbInfo acb in acf.acbInfoList) {
			System.Console.WriteLine("cue sheet " + acb.id + " " + acb.name + " acbPath=" + acb.acbPath + " awbPath=" + acb.awbPath);
			foreach (CriAtomAcfInfo.CueInfo cue in acb.cueInfoList.Values) {
				System.Console.WriteLine("\tcue " + cue.id + " " + cue.name);
			}
		}

		foreach (CriAtomAcfInfo.AcbInfo acb in CriAtomAcfInfo.getAcbInfoList()) {
			System.Console.WriteLine("acb file " + acb.id + " " + acb.name + " acbPath=" + acb.acbPath);
		}
	}
}
