/*
 * Writes creation and modification stamps into method source text. FindMarksIn_ finds each keyword
 * and the end marker that follows it. StampMethod_asNew_ then either rewrites an existing
 * modification mark in place or adds a new stamp line at the front. Keyword_timeAndUserOn_ formats
 * each stamp from the current date, the time and UserName. The keywords and end marker live in
 * static fields of CoalaStampClass, so every stamp shares them, and they must be set before any
 * stamping.
 */
namespace CalneLia.Kernel.Core.CoalaType;

using System;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.IO;

public sealed class CoalaStamp : Coala
{
	public static CoalaStamp Default = null;

	public static CoalaStampClass coalaStampClass = new CoalaStampClass();

	/// <summary>
	/// This wraps a static field, so setting it through any instance changes it for all instances.
	/// </summary>
	private string _end
	{
		get => CoalaStampClass._end;
		set => CoalaStampClass._end = value;
	}

	private CoalaCollection _keywords
	{
		get => CoalaStampClass._keywords;
		set => CoalaStampClass._keywords = value;
	}

	public string UserName { get; private set; }

	/// <summary>
	/// If there is no collaborator name, an earlier UserName is kept; a null or empty one falls
	/// back to "?".
	/// </summary>
	public CoalaStamp InitializeFromEnvironment()
	{
		if (GlobalContext.CollaboreurName != null)
		{
			UserName = GlobalContext.CollaboreurName + "-" + EnvironementHelper.ComputerName();
		}
		if (string.IsNullOrEmpty(UserName))
		{
			UserName = "?";
		}
		return this;
	}

	public bool IsDisabled()
	{
		return false;
	}

	public string StampMethod_asNew_(string methodSource, bool isNewMethod)
	{
		if (IsDisabled())
		{
			return methodSource;
		}
		CoalaWriteStream s = CoalaString.WriteStreamOn(string.Empty);
		CoalaCollection marks = FindMarksIn_(methodSource);
		// An existing modification mark is overwritten. Its span runs from the start of the
		// keyword to the end marker, and the new text also ends with the marker, so the
		// surrounding source is left intact.
		if (marks.At_(2) != null)
		{
			Keyword_timeAndUserOn_(2, s);
			CoalaCollection modificationMark = (CoalaCollection)marks.At_(2);
			int start = (int)modificationMark.First();
			int stop = (int)modificationMark.Last();
			return CoalaString.CopyReplaceFromTo(methodSource, start, stop, s.Contents());
		}
		s.NextPutAll_("--");
		// A new method gets both stamps, index 1 then index 2. Otherwise only the modification
		// stamp is written, giving for example "--Modification : ... user; " followed by a line
		// break.
		int firstKeyword = ((!isNewMethod) ? 2 : 1);
		for (int i = firstKeyword; i <= 2; i++)
		{
			Keyword_timeAndUserOn_(i, s);
			s.Space();
		}
		s.Cr();
		// Replacing from 1 to 0 removes nothing, so the stamp line is inserted before the first
		// character.
		return CoalaString.CopyReplaceFromTo(methodSource, 1, 0, s.Contents());
	}

	public CoalaCollection FindMarksIn_(string aString)
	{
		CoalaCollection marks = new CoalaCollection();
		for (int i = 1; i <= 2; i++)
		{
			string keyword = (string)_keywords.At_(i);
			// A position of 0 means not found. The search for the end marker starts at the
			// keyword, so it finds the first marker after it.
			int keywordPos = CoalaString.IndexOfSubCollection_startingAt_(aString, keyword, 1);
			CoalaCollection mark;
			if (keywordPos == 0)
			{
				mark = null;
			}
			else
			{
				int endPos = CoalaString.IndexOfSubCollection_startingAt_(aString, _end, keywordPos);
				mark = ((endPos != 0) ? CoalaCollection.Array(keywordPos, endPos) : null);
			}
			// A null is added as well, so slot 1 always holds creation and slot 2 always holds
			// modification.
			marks.Add(mark);
		}
		return marks;
	}

	public void Keyword_timeAndUserOn_(int i, CoalaWriteStream s)
	{
		int today = CoalaDateTime.Aujourdhui();
		int heure = DateHelper.SecondesDuJour();
		string format = "hh:mm:ss";
		// Fills the hh:mm:ss template from the number of seconds elapsed today.
		format = CoalaDateTime.GarnirChaineAvecHeureMinuteSeconde_heure_(format, heure);
		string aString = (string)_keywords.At_(i);
		s.NextPutAll_(aString);
		s.NextPutAll_(CoalaDateTime.PrintJourMoisAnnee(today));
		s.Space();
		s.NextPutAll_(format);
		s.Space();
		s.NextPutAll_(UserName);
		s.NextPutAll_(_end);
	}

	public override CoalaClass ThisClass => coalaStampClass;
}
