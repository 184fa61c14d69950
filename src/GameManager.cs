/*
 * Holds game-wide state as plain public fields on one lazily created object. Because it is not a
 * scene component, a scene load does not destroy it, and its values stay as last written. Scripts
 * reach it through Instance; in this code CollisionScript, PieCol and StoveScript read the selbtn
 * flags to choose positions, trays and sprites.
 */
using UnityEngine;

public class GameManager
{
    /// <summary>
    /// Stays null until Instance is first read.
    /// </summary>
    private static GameManager instance;

    public bool b_FirstTimeGame = false;
    public bool b_IsFirstTime = false;
    public bool b_ratingDialogShown = false;

    public Vector3 v_LastPosition = Vector3.zero;
    public Vector3 v_CurrentPosition = Vector3.zero;

    public bool b_OneDirtDone = false;
    public bool b_TwoDirtDone = false;
    public bool b_ThreeDirtDone = false;
    public bool b_FourDirtDone = false;
    public bool b_FiveDirtDone = false;
    public bool b_SixDirtDone = false;
    public bool b_DirstCompleted = false;

    public bool b_SecondTyreDone = false;
    public bool b_ThirdTyreDone = false;
    public bool b_FirstTyreDone = false;
    public bool b_AllTyreDone = false;
    public int i_TruckNo = 1;
    public int i_TruckColorNo = 3;

    //soap
    public bool b_SoapFirstPos = false;
    public bool b_SoapCompleted = false;
    public bool b_SoapUpdateStopper = false;

    //WaterShower
    public bool b_WaterShowerDone = false;
    public bool b_WaterShowerFirst = false;
    public bool b_WaterCompleted = false;

    public int i_SelectedCar = 1;
    public int i_SelectedColor = 1;
    public int i_SelectedTyre = 1;

    //Towel
    public bool b_TowelDone = false;
    public bool b_TowelCompleted = false;

    //Sheen
    public bool b_ShinerDone = false;
    public bool b_ShinerCompleted = false;

    //Crack
    public bool b_CrackFirstDone = false;
    public bool b_CrackSecondDone = false;
    public bool b_AllCrackDone = false;

    public bool b_ExitDialogEnable = false;

    public bool b_BtnEnabled = false;

    public int i_SelectedSticker = 0;
    public int i_SelectedAddon = 0;
    public int i_SelectedLight = 0;
    public int i_SelectedSmiley = 0;
    public int i_SelectedBg = 0;

    public float f_StickerX = 0;
    public float f_StickerY = 0;

    public float f_SmileyX = 0;
    public float f_SmileyY = 0;

    public float f_AddonX = 0;
    public float f_AddonY = 0;

    public float f_SoapDummyValue = 0;
    public float f_ShowerDummyValue = 0;

    public string s_DialogObjectName = string.Empty;

    public bool isCarrotEnabled = false;

    public GameObject HandObject;

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                // The first access creates the object, and every later access returns that same
                // one.
                instance = new GameManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// Private, so Instance is the only way to get the object.
    /// </summary>
    private GameManager()
    {

    }

    /// <summary>
    /// These are choice flags. Each script tests them in its own order, so when several are true
    /// the result depends on that order; for example, StoveScript ends up with the tray of the
    /// highest-numbered flag that is true.
    /// </summary>
    public bool selbtn1;
	public bool selbtn2;
	public bool selbtn3;
	public bool selbtn4;
	public bool selbtn5;
	public bool checkDrag;
	public bool checksound;
	public bool loadingcheck;
}
