/*
 * Holds a save record as plain public fields: a total play time plus five groups of ten numbered
 * values, ints in three groups and floats in two. There are no methods, so whatever fills, reads
 * or compares these values must address each numbered field by name.
 */
using System;
using UnityEngine;

/// <summary>
/// The Serializable attribute lets serializers that honor it process the public fields; for
/// name-based formats, renaming a field changes the key it is stored under.
/// </summary>
[System.Serializable]

public class AZHSaveGameData  {
	/// <summary>
	/// TimeSpan is a struct, so this reads as TimeSpan.Zero until assigned.
	/// </summary>
	public TimeSpan TimeTotalPlayed;
    
    #region Gloopz
    /// <summary>
    /// Ten separate fields rather than an array, so the suffix 01 to 10 is the only index and
    /// adding a slot means adding a field.
    /// </summary>
    public int highScores01;
    public int highScores02;
    public int highScores03;
    public int highScores04;
    public int highScores05;
    public int highScores06;
    public int highScores07;
    public int highScores08;
    public int highScores09;
    public int highScores10;
    #endregion

    #region Flipz
    /// <summary>
    /// Unassigned floats read as 0f, the same value a stored zero would have.
    /// </summary>
    public float bestReactionTimes01;
    public float bestReactionTimes02;
    public float bestReactionTimes03;
    public float bestReactionTimes04;
    public float bestReactionTimes05;
    public float bestReactionTimes06;
    public float bestReactionTimes07;
    public float bestReactionTimes08;
    public float bestReactionTimes09;
    public float bestReactionTimes10;
    #endregion

    #region Hoopz
    public float bestPrecisions01;
    public float bestPrecisions02;
    public float bestPrecisions03;
    public float bestPrecisions04;
    public float bestPrecisions05;
    public float bestPrecisions06;
    public float bestPrecisions07;
    public float bestPrecisions08;
    public float bestPrecisions09;
    public float bestPrecisions10;
    #endregion
    
    #region Slidez
    public int bestCombos01;
    public int bestCombos02;
    public int bestCombos03;
    public int bestCombos04;
    public int bestCombos05;
    public int bestCombos06;
    public int bestCombos07;
    public int bestCombos08;
    public int bestCombos09;
    public int bestCombos10;
    #endregion
    
    #region Thriveup
    /// <summary>
    /// Same ten-slot int layout as the other int groups; every slot defaults to 0.
    /// </summary>
    public int bestDays01;
    public int bestDays02;
    public int bestDays03;
    public int bestDays04;
    public int bestDays05;
    public int bestDays06;
    public int bestDays07;
    public int bestDays08;
    public int bestDays09;
    public int bestDays10;
    #endregion
}
