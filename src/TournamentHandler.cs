using UnityEngine;

/// <summary>
/// Holds the group-stage table of 32 teams: eight groups A to H of four teams each, with one field
/// per column for every team.
/// </summary>
public class TournamentHandler : MonoBehaviour {
	//store all the teamname into the array
	public string[] _groupATeam;
	public string[] _groupBTeam;
	public string[] _groupCTeam;
	public string[] _groupDTeam;
	public string[] _groupETeam;
	public string[] _groupFTeam;
	public string[] _groupGTeam;
	public string[] _groupHTeam;
	/// <summary>
	/// Matched against the entries in the group name arrays.
	/// </summary>
	public string _playerCurrentSelectTeamName; // To identify from team names array...
	// tracking  the teams data..
	//team1
	public int _groupATeam1MPoints;
	//team2
	public int _groupATeam2MPoints;
	//team3
	public int _groupATeam3MPoints;
	//team4
	public int _groupATeam4MPoints;
	//team5
	public int _groupBTeam1MPoints;
	//team6
	public int _groupBTeam2MPoints;
	//team7
	public int _groupBTeam3MPoints;
	//team8
	public int _groupBTeam4MPoints;
	//team1
	public int _groupATeam1WPoints;
	//team2
	public int _groupATeam2WPoints;
	//team3
	public int _groupATeam3WPoints;
	//team4
	public int _groupATeam4WPoints;
	//team5
	public int _groupBTeam1WPoints;
	//team6
	public int _groupBTeam2WPoints;
	//team7
	public int _groupBTeam3WPoints;
	//team8
	public int _groupBTeam4WPoints;
	//team1
	public int _groupATeam1LPoints;
	//team2
	public int _groupATeam2LPoints;
	//team3
	public int _groupATeam3LPoints;
	//team4
	public int _groupATeam4LPoints;
	//team5
	public int _groupBTeam1LPoints;
	//team6
	public int _groupBTeam2LPoints;
	//team7
	public int _groupBTeam3LPoints;
	//team8
	public int _groupBTeam4LPoints;
	//team1
	public int _groupATeam1GDPoints;
	//team2
	public int _groupATeam2GDPoints;
	//team3
	public int _groupATeam3GDPoints;
	//team4
	public int _groupATeam4GDPoints;
	//team5
	public int _groupBTeam1GDPoints;
	//team6
	public int _groupBTeam2GDPoints;
	//team7
	public int _groupBTeam3GDPoints;
	//team8
	public int _groupBTeam4GDPoints;
	//team1
	public int _groupATeam1PTSPoints;
	//team2
	public int _groupATeam2PTSPoints;
	//team3
	public int _groupATeam3PTSPoints;
	//team4
	public int _groupATeam4PTSPoints;
	//team5
	public int _groupBTeam1PTSPoints;
	//team6
	public int _groupBTeam2PTSPoints;
	//team7
	public int _groupBTeam3PTSPoints;
	//team8
	public int _groupBTeam4PTSPoints;
	//------------------------------
	//group C Win,Loose,Tie........
	//group C Team1 Points...
	public int _groupCTeam1MPoints;
	/// <summary>
	/// M, W, L, GD and PTS fields follow the same layout in each group: Team1 to Team4 are the
	/// group's positions one to four.
	/// </summary>
	public int _groupCTeam2MPoints;
	public int _groupCTeam3MPoints;
	public int _groupCTeam4MPoints;
	//------------
	//group D Team1 Points...
	public int _groupDTeam1MPoints;
	public int _groupDTeam2MPoints;
	public int _groupDTeam3MPoints;
	public int _groupDTeam4MPoints;
	//------------
	//win......
	//------------
	//group C Team1 wins
	public int _groupCTeam1WPoints;
	public int _groupCTeam2WPoints;
	public int _groupCTeam3WPoints;
	public int _groupCTeam4WPoints;
	//------------
	//group D Team1 wins
	public int _groupDTeam1WPoints;
	public int _groupDTeam2WPoints;
	public int _groupDTeam3WPoints;
	public int _groupDTeam4WPoints;
	//------------
	//Loose......
	//------------
	//group C Team1 Points
	public int _groupCTeam1LPoints;
	public int _groupCTeam2LPoints;
	public int _groupCTeam3LPoints;
	public int _groupCTeam4LPoints;
	//------------
	//group D Team1 Points
	public int _groupDTeam1LPoints;
	public int _groupDTeam2LPoints;
	public int _groupDTeam3LPoints;
	public int _groupDTeam4LPoints;
	//------------
	//Goal Diff.....
	//------------
	//group C Team1 Points
	public int _groupCTeam1GDPoints;
	public int _groupCTeam2GDPoints;
	public int _groupCTeam3GDPoints;
	public int _groupCTeam4GDPoints;
	//------------
	//group D Team1 Points
	public int _groupDTeam1GDPoints;
	public int _groupDTeam2GDPoints;
	public int _groupDTeam3GDPoints;
	public int _groupDTeam4GDPoints;
	//------------
	//Pts.....
	//------------
	//group C Team1 Points
	public int _groupCTeam1PTSPoints;
	public int _groupCTeam2PTSPoints;
	public int _groupCTeam3PTSPoints;
	public int _groupCTeam4PTSPoints;
	//------------
	//group D Team1 Points
	public int _groupDTeam1PTSPoints;
	public int _groupDTeam2PTSPoints;
	public int _groupDTeam3PTSPoints;
	public int _groupDTeam4PTSPoints;
	//------------
	//------------------------------
	//group E Win,Loose,Tie........
	//group E Team1 Points...
	public int _groupETeam1MPoints;
	public int _groupETeam2MPoints;
	public int _groupETeam3MPoints;
	public int _groupETeam4MPoints;
	//------------
	//group F Team1 Points...
	public int _groupFTeam1MPoints;
	public int _groupFTeam2MPoints;
	public int _groupFTeam3MPoints;
	public int _groupFTeam4MPoints;
	//------------
	//win......
	//------------
	//group E Team1 wins
	public int _groupETeam1WPoints;
	public int _groupETeam2WPoints;
	public int _groupETeam3WPoints;
	public int _groupETeam4WPoints;
	//------------
	//group F Team1 wins
	public int _groupFTeam1WPoints;
	public int _groupFTeam2WPoints;
	public int _groupFTeam3WPoints;
	public int _groupFTeam4WPoints;
	//------------
	//Loose......
	//------------
	//group E Team1 Points
	public int _groupETeam1LPoints;
	public int _groupETeam2LPoints;
	public int _groupETeam3LPoints;
	public int _groupETeam4LPoints;
	//------------
	//group F Team1 Points
	public int _groupFTeam1LPoints;
	public int _groupFTeam2LPoints;
	public int _groupFTeam3LPoints;
	public int _groupFTeam4LPoints;
	//------------
	//Goal Diff.....
	//------------
	//group E Team1 Points
	public int _groupETeam1GDPoints;
	public int _groupETeam2GDPoints;
	public int _groupETeam3GDPoints;
	public int _groupETeam4GDPoints;
	//------------
	//group F Team1 Points
	public int _groupFTeam1GDPoints;
	public int _groupFTeam2GDPoints;
	public int _groupFTeam3GDPoints;
	public int _groupFTeam4GDPoints;
	//------------
	//Pts.....
	//------------
	//group E Team1 Points
	public int _groupETeam1PTSPoints;
	public int _groupETeam2PTSPoints;
	public int _groupETeam3PTSPoints;
	public int _groupETeam4PTSPoints;
	//------------
	//group F Team1 Points
	public int _groupFTeam1PTSPoints;
	public int _groupFTeam2PTSPoints;
	public int _groupFTeam3PTSPoints;
	public int _groupFTeam4PTSPoints;
	//------------
	//------------------------------
	//group G Win,Loose,Tie........
	//group G Team1 Points...
	public int _groupGTeam1MPoints;
	public int _groupGTeam2MPoints;
	public int _groupGTeam3MPoints;
	public int _groupGTeam4MPoints;
	//------------
	//group H Team1 Points...
	public int _groupHTeam1MPoints;
	public int _groupHTeam2MPoints;
	public int _groupHTeam3MPoints;
	public int _groupHTeam4MPoints;
	//------------
	//win......
	//------------
	//group G Team1 wins
	public int _groupGTeam1WPoints;
	public int _groupGTeam2WPoints;
	public int _groupGTeam3WPoints;
	public int _groupGTeam4WPoints;
	//------------
	//group H Team1 wins
	public int _groupHTeam1WPoints;
	public int _groupHTeam2WPoints;
	public int _groupHTeam3WPoints;
	public int _groupHTeam4WPoints;
	//------------
	//Loose......
	//------------
	//group G Team1 Points
	public int _groupGTeam1LPoints;
	public int _groupGTeam2LPoints;
	public int _groupGTeam3LPoints;
	public int _groupGTeam4LPoints;
	//------------
	//group H Team1 Points
	public int _groupHTeam1LPoints;
	public int _groupHTeam2LPoints;
	public int _groupHTeam3LPoints;
	public int _groupHTeam4LPoints;
	//------------
	//Goal Diff.....
	//------------
	//group G Team1 Points
	public int _groupGTeam1GDPoints;
	public int _groupGTeam2GDPoints;
	public int _groupGTeam3GDPoints;
	public int _groupGTeam4GDPoints;
	//------------
	//group H Team1 Points
	public int _groupHTeam1GDPoints;
	public int _groupHTeam2GDPoints;
	public int _groupHTeam3GDPoints;
	public int _groupHTeam4GDPoints;
	//------------
	//Pts.....
	//------------
	//group G Team1 Points
	public int _groupGTeam1PTSPoints;
	public int _groupGTeam2PTSPoints;
	public int _groupGTeam3PTSPoints;
	public int _groupGTeam4PTSPoints;

	//group H Team1 Points
	public int _groupHTeam1PTSPoints;
	public int _groupHTeam2PTSPoints;
	public int _groupHTeam3PTSPoints;
	public int _groupHTeam4PTSPoints;
	//------------
	public int _selectedGroup;

	// Use this for initialization
	void Start() {
	}

	// Update is called once per frame
	void Update() {
	}

	//team one points handling
	public void Team1DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		// Parameter order is (M, L, W, GD, PTS), with loss before win, which is not the field
		// order. Callers must pass the loss count second.
		_groupATeam1MPoints = ipMp;
		_groupATeam1WPoints = ipWiP;
		_groupATeam1LPoints = ipLp;
		_groupATeam1GDPoints = ipGdP;
		_groupATeam1PTSPoints = ipPts;
	}

	//team two points handling
	public void Team2DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupATeam2MPoints = ipMp;
		_groupATeam2WPoints = ipWiP;
		_groupATeam2LPoints = ipLp;
		_groupATeam2GDPoints = ipGdP;
		_groupATeam2PTSPoints = ipPts;
	}

	//team three points updation
	public void Team3DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupATeam3MPoints = ipMp;
		_groupATeam3WPoints = ipWiP;
		_groupATeam3LPoints = ipLp;
		_groupATeam3GDPoints = ipGdP;
		_groupATeam3PTSPoints = ipPts;
	}

	//team four points updation
	public void Team4DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupATeam4MPoints = ipMp;
		_groupATeam4WPoints = ipWiP;
		_groupATeam4LPoints = ipLp;
		_groupATeam4GDPoints = ipGdP;
		_groupATeam4PTSPoints = ipPts;
	}

	//team five points handling
	public void Team5DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		// Handlers 5 to 8 fill group B; in general handler n writes group (n-1)/4 and position
		// (n-1)%4+1, for example 10 gives group C, Team2.
		_groupBTeam1MPoints = ipMp;
		_groupBTeam1WPoints = ipWiP;
		_groupBTeam1LPoints = ipLp;
		_groupBTeam1GDPoints = ipGdP;
		_groupBTeam1PTSPoints = ipPts;
	}

	//team six points handling
	public void Team6DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupBTeam2MPoints = ipMp;
		_groupBTeam2WPoints = ipWiP;
		_groupBTeam2LPoints = ipLp;
		_groupBTeam2GDPoints = ipGdP;
		_groupBTeam2PTSPoints = ipPts;
	}

	//team seven points updation
	public void Team7DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupBTeam3MPoints = ipMp;
		_groupBTeam3WPoints = ipWiP;
		_groupBTeam3LPoints = ipLp;
		_groupBTeam3GDPoints = ipGdP;
		_groupBTeam3PTSPoints = ipPts;
	}

	//team eight points updation
	public void Team8DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupBTeam4MPoints = ipMp;
		_groupBTeam4WPoints = ipWiP;
		_groupBTeam4LPoints = ipLp;
		_groupBTeam4GDPoints = ipGdP;
		_groupBTeam4PTSPoints = ipPts;
	}
	/// <summary>
	/// Group C starts here and takes handlers 9 to 12.
	/// </summary>
	public void Team9DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		//set the Group C Team
		_groupCTeam1MPoints = ipMp;
		_groupCTeam1WPoints = ipWiP;
		_groupCTeam1LPoints = ipLp;
		_groupCTeam1GDPoints = ipGdP;
		_groupCTeam1PTSPoints = ipPts;
	}
	//team ten points handling
	public void Team10DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupCTeam2MPoints = ipMp;
		_groupCTeam2WPoints = ipWiP;
		_groupCTeam2LPoints = ipLp;
		_groupCTeam2GDPoints = ipGdP;
		_groupCTeam2PTSPoints = ipPts;
	}

	//team eleven points updation
	public void Team11DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupCTeam3MPoints = ipMp;
		_groupCTeam3WPoints = ipWiP;
		_groupCTeam3LPoints = ipLp;
		_groupCTeam3GDPoints = ipGdP;
		_groupCTeam3PTSPoints = ipPts;
	}

	//team twelve points updation
	public void Team12DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupCTeam4MPoints = ipMp;
		_groupCTeam4WPoints = ipWiP;
		_groupCTeam4LPoints = ipLp;
		_groupCTeam4GDPoints = ipGdP;
		_groupCTeam4PTSPoints = ipPts;
	}
	/// <summary>
	/// Group D takes handlers 13 to 16.
	/// </summary>
	public void Team13DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		//set the Group D Team
		_groupDTeam1MPoints = ipMp;
		_groupDTeam1WPoints = ipWiP;
		_groupDTeam1LPoints = ipLp;
		_groupDTeam1GDPoints = ipGdP;
		_groupDTeam1PTSPoints = ipPts;
	}
	//team fourteen points handling
	public void Team14DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupDTeam2MPoints = ipMp;
		_groupDTeam2WPoints = ipWiP;
		_groupDTeam2LPoints = ipLp;
		_groupDTeam2GDPoints = ipGdP;
		_groupDTeam2PTSPoints = ipPts;
	}

	//team fifteen points updation
	public void Team15DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupDTeam3MPoints = ipMp;
		_groupDTeam3WPoints = ipWiP;
		_groupDTeam3LPoints = ipLp;
		_groupDTeam3GDPoints = ipGdP;
		_groupDTeam3PTSPoints = ipPts;
	}

	public void Team16DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupDTeam4MPoints = ipMp;
		_groupDTeam4WPoints = ipWiP;
		_groupDTeam4LPoints = ipLp;
		_groupDTeam4GDPoints = ipGdP;
		_groupDTeam4PTSPoints = ipPts;
	}
	/// <summary>
	/// Group E takes handlers 17 to 20.
	/// </summary>
	public void Team17DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		//set the Group E Team
		_groupETeam1MPoints = ipMp;
		_groupETeam1WPoints = ipWiP;
		_groupETeam1LPoints = ipLp;
		_groupETeam1GDPoints = ipGdP;
		_groupETeam1PTSPoints = ipPts;
	}

	//team eighteen points handling
	public void Team18DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupETeam2MPoints = ipMp;
		_groupETeam2WPoints = ipWiP;
		_groupETeam2LPoints = ipLp;
		_groupETeam2GDPoints = ipGdP;
		_groupETeam2PTSPoints = ipPts;
	}

	//team nineteen points updation
	public void Team19DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupETeam3MPoints = ipMp;
		_groupETeam3WPoints = ipWiP;
		_groupETeam3LPoints = ipLp;
		_groupETeam3GDPoints = ipGdP;
		_groupETeam3PTSPoints = ipPts;
	}
	//team twenty points updation
	public void Team20DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupETeam4MPoints = ipMp;
		_groupETeam4WPoints = ipWiP;
		_groupETeam4LPoints = ipLp;
		_groupETeam4GDPoints = ipGdP;
		_groupETeam4PTSPoints = ipPts;
	}
	//team twenty-one points handling
	public void Team21DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		//set the Group F Team
		_groupFTeam1MPoints = ipMp;
		_groupFTeam1WPoints = ipWiP;
		_groupFTeam1LPoints = ipLp;
		_groupFTeam1GDPoints = ipGdP;
		_groupFTeam1PTSPoints = ipPts;
	}

	//team twenty-two points handling
	public void Team22DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupFTeam2MPoints = ipMp;
		_groupFTeam2WPoints = ipWiP;
		_groupFTeam2LPoints = ipLp;
		_groupFTeam2GDPoints = ipGdP;
		_groupFTeam2PTSPoints = ipPts;
	}
	//team twenty-three points updation
	public void Team23DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupFTeam3MPoints = ipMp;
		_groupFTeam3WPoints = ipWiP;
		_groupFTeam3LPoints = ipLp;
		_groupFTeam3GDPoints = ipGdP;
		_groupFTeam3PTSPoints = ipPts;
	}

	//team twenty-four points updation
	public void Team24DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupFTeam4MPoints = ipMp;
		_groupFTeam4WPoints = ipWiP;
		_groupFTeam4LPoints = ipLp;
		_groupFTeam4GDPoints = ipGdP;
		_groupFTeam4PTSPoints = ipPts;
	}
	/// <summary>
	/// Group G takes handlers 25 to 28; group H follows with 29 to 32.
	/// </summary>
	public void Team25DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		//set the Group G Team
		_groupGTeam1MPoints = ipMp;
		_groupGTeam1WPoints = ipWiP;
		_groupGTeam1LPoints = ipLp;
		_groupGTeam1GDPoints = ipGdP;
		_groupGTeam1PTSPoints = ipPts;
	}
	//team twenty-six points handling
	public void Team26DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupGTeam2MPoints = ipMp;
		_groupGTeam2WPoints = ipWiP;
		_groupGTeam2LPoints = ipLp;
		_groupGTeam2GDPoints = ipGdP;
		_groupGTeam2PTSPoints = ipPts;
	}

	//team twenty-seven points updation
	public void Team27DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupGTeam3MPoints = ipMp;
		_groupGTeam3WPoints = ipWiP;
		_groupGTeam3LPoints = ipLp;
		_groupGTeam3GDPoints = ipGdP;
		_groupGTeam3PTSPoints = ipPts;
	}
	//team twenty-eight points updation
	public void Team28DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupGTeam4MPoints = ipMp;
		_groupGTeam4WPoints = ipWiP;
		_groupGTeam4LPoints = ipLp;
		_groupGTeam4GDPoints = ipGdP;
		_groupGTeam4PTSPoints = ipPts;
	}
	//team twenty-nine points handling
	public void Team29DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		//set the Group H Team
		_groupHTeam1MPoints = ipMp;
		_groupHTeam1WPoints = ipWiP;
		_groupHTeam1LPoints = ipLp;
		_groupHTeam1GDPoints = ipGdP;
		_groupHTeam1PTSPoints = ipPts;
	}

	//team thirty points handling
	public void Team30DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupHTeam2MPoints = ipMp;
		_groupHTeam2WPoints = ipWiP;
		_groupHTeam2LPoints = ipLp;
		_groupHTeam2GDPoints = ipGdP;
		_groupHTeam2PTSPoints = ipPts;
	}

	//team thirty-one points updation
	public void Team31DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupHTeam3MPoints = ipMp;
		_groupHTeam3WPoints = ipWiP;
		_groupHTeam3LPoints = ipLp;
		_groupHTeam3GDPoints = ipGdP;
		_groupHTeam3PTSPoints = ipPts;
	}
	//team thirty-two points updation
	public void Team32DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts) {
		_groupHTeam4MPoints = ipMp;
		_groupHTeam4WPoints = ipWiP;
		_groupHTeam4LPoints = ipLp;
		_groupHTeam4GDPoints = ipGdP;
		_groupHTeam4PTSPoints = ipPts;
	}
}
