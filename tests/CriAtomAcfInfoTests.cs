/*
 * Checks CriAtomAcfInfo through its static state: what the built-in table holds, that GetCueInfo
 * replaces the table only when forced, and that getAcbInfoList gathers .acb files once and then
 * returns the same list. Tests run one at a time because they share that state and
 * Application.persistentDataPath.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CriAtomAcfInfoTests{
	[Fact]
	public void GetCueInfoLoadsTheBuiltInTable()
	{
		Assert.True(CriAtomAcfInfo.GetCueInfo(false));
		CriAtomAcfInfo.AcfInfo acf = CriAtomAcfInfo.getAcfInfo();

		Assert.Equal("dw_adx.acf", acf.acfPath);
		Assert.Equal(16, acf.aisacControlNameList.Count);
		// Cue sheet ids run 0 through 51 in order, so the list index equals the id.
		Assert.Equal(Enumerable.Range(0, 52), acf.acbInfoList.Select(acb => acb.id));
		Assert.Equal("cv_av_2200500_012", acf.acbInfoList[49].cueInfoList[12].name);
		Assert.Equal("CueSheetBGM.awb", acf.acbInfoList[50].awbPath);
		Assert.Equal("bgm_40002", acf.acbInfoList[50].cueInfoList[40002].name);
		Assert.Equal("com_click", acf.acbInfoList[51].cueInfoList[9110].name);
	}

	[Fact]
	public void GetCueInfoKeepsTheTableUnlessForced()
	{
		CriAtomAcfInfo.GetCueInfo(false);
		CriAtomAcfInfo.AcfInfo first = CriAtomAcfInfo.getAcfInfo();

		CriAtomAcfInfo.GetCueInfo(false);
		Assert.Same(first, CriAtomAcfInfo.getAcfInfo());

		Assert.True(CriAtomAcfInfo.GetCueInfo(true));
		Assert.NotSame(first, CriAtomAcfInfo.getAcfInfo());
		Assert.Equal(52, CriAtomAcfInfo.getAcfInfo().acbInfoList.Count);
	}

	[Fact]
	public void GetAcbInfoListListsTheAcbFilesOnceFound()
	{
		string root = Directory.CreateTempSubdirectory().FullName;
		// The .acb files go in root/Library/Assets, next to the root/data folder set as
		// persistentDataPath; of the four files, only the two .acb files come back.
		string assets = Path.Combine(root, "Library", "Assets");
		Directory.CreateDirectory(assets);
		Directory.CreateDirectory(Path.Combine(root, "data"));
		foreach (string file in new[] { "a.acb", "b.acb", "a.awb", "notes.txt" }) {
			File.WriteAllText(Path.Combine(assets, file), "");
		}
		Application.persistentDataPath = Path.Combine(root, "data");

		var list = CriAtomAcfInfo.getAcbInfoList();
		Assert.Equal(new[] { 0, 1 }, list.Select(acb => acb.id));
		Assert.Equal(new[] { "a.acb", "b.acb" }, list.Select(acb => acb.acbPath).OrderBy(p => p));
		Assert.Equal(new[] { "a", "b" }, list.Select(acb => acb.name).OrderBy(n => n));

		// A file added after the first call is not picked up: the same list comes back, still with
		// two entries.
		File.WriteAllText(Path.Combine(assets, "c.acb"), "");
		Assert.Same(list, CriAtomAcfInfo.getAcbInfoList());
		Assert.Equal(2, list.Count);
		Directory.Delete(root, true);
	}
}
