/// <summary>
/// Serializable record of one team's match results, goals and shot counts.
/// </summary>
[System.Serializable]
public class CountryStates {
	public string _teamName;
	public int _winCount;
	public int _loseCount;
	public int _totalMatchCount;
	public int _goalDiff;
	public int _ptsPoint;
	public int _hitCount;
	public int _misshitCount;
}
