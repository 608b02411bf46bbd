/*
 * Holds game-wide state as public fields on one lazily created object: scene progress flags,
 * counters, money-collection flags and level-four flags that scene scripts read and write.
 * Instance creates the object on first access and returns the same one afterwards, so values
 * persist across scene loads until the app ends.
 */
using UnityEngine;

/// <summary>
/// This class is responsible to control and manage the levels of the game.
/// </summary>
public class GameManager
{
	private static  GameManager instance = null;
	public bool Scr1;
	public bool	Scr2;
	public bool	Scr3;
	public bool	Scr4;
	public bool	Scr1S;
	public bool	Scr2S;
	public bool Scr3S;
	public bool Scr4S;
	public bool AllScrS;
	public bool	Cln1;
	public bool	Cln2;
	public bool	ClnC1;
	public bool	ClnC2;
	public bool	Towl1;
	public bool	Towl2;
	public bool	TowlC1;
	public bool	TowlC2;
	public bool	Sp1;
	public bool	Sp2;
	public bool	Sp3;
	public bool	Sp4;
	public bool	SpC1;
	public bool	SpC2;
	public bool	SpC3;
	public bool	Br1;
	public bool	Br2;
	public bool	Br3;
	public bool	Br4;
	public bool	BrB2;
	public bool	BrBC2;
	public bool	BrC1;
	public bool	BrC2;
	public bool	BrC3;
	public bool	Cln1S;
	public bool	Cln2S;
	public bool AllClnS;
	public bool	TowlS1; 
	public bool	TowlS2;
	public bool AllTowlS;
	public bool Cutter1;
	public bool Cutter2;
	public bool Cutter3;
	public bool Solder1;
	public bool Solder2;
	public bool Solder3;
	public bool b_IsFirstTime;
	/// <summary>
	/// While true, TsAdsManager.RateUs and LoadMoreFun open no store page.
	/// </summary>
	public bool b_ExitDialogEnable;
	
	public int	CinemaNum;
	public int cinemaSelection=1;
	public int counterscene=0;
	/// <summary>
	/// Fixed at 100 slots, each null until assigned.
	/// </summary>
	public string [] array = new string[100];
	public GameObject clickobj;
	public bool one =false;
	public bool two =false;
	public bool three =false;
	public bool four =false;
	public int counterscene1 =0;
    public int totalamount ;
	public int amountcollect;
	public bool fifty =false;
    public bool twenty =false;
	public bool five =false;
	public bool twocoin =false;
	public bool onecoin=false; 

	public bool fiftyfalse =false;
	public bool twentyfalse =false;
	public bool fivefalse =false;
	public bool twocoinfalse =false;
	public bool onecoinfalse =false;
	public int counterscene2 =0;

	//level4
	public bool isgamecheck=false;
	public bool nextbutton = false;
	public int counter =0;
	//level4

    private GameManager() { }
    /// <summary>
    /// This function applies singleton property to gameobject
    /// </summary>
    public static GameManager Instance
    {
        get
        {
            // Created on first access only; the private constructor stops other code from making a
            // second copy.
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }
}
