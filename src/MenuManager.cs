/*
 * Scene navigation and pause controls for UI buttons. Gameplay loads go through loadAsync, which
 * shows LoadPanel and waits on SceneManager.LoadSceneAsync. The map loads other than Tonga's also
 * store a map key in CurrentMapNow, and MeterScript compares that key to choose which record to
 * update. Replay variants first remove the gameplay banner through GameplayAdManager. The pause
 * methods pair a player-controller call with showing or hiding pauseMenu, with separate methods
 * for PlayerController and PlayerControllerTonga.
 */
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine;

public class MenuManager : MonoBehaviour {

    public Slider loadSlider;
    private Slider mySlider;

    public GameObject pauseMenu;
    public GameObject PlayerHealthbar;
    HealthbarScript HealthbarController;

    public GameObject SpeedMultiplierOBJ;

    public GameObject LoadPanel;

    public GameObject DashPotionObj;

    public GameObject PlayerObj;

    public GameObject GameplayAdManagerObj;

    // Start is called before the first frame update
    void Start()
    {
        HealthbarController = PlayerHealthbar.GetComponent<HealthbarScript>();
    }

    public void LoadLevel()
    {
        GameplayAdManagerObj.GetComponent<GameplayAdManager>().RemoveBanner();

        // StartCoroutine runs loadAsync up to its first yield here, so LoadPanel is visible and
        // the load has begun before CurrentMapNow is set on the next line.
        StartCoroutine(loadAsync("Gameplay_Fiji"));
        // These keys must match the strings MeterScript compares: fiji, java, eastasia, europe,
        // middleeast, nauru.
        GlobalManager.Instance.DATA.CurrentMapNow = "fiji";
    }

    public void LoadFiji()
    {
        StartCoroutine(loadAsync("Gameplay_Fiji"));
        GlobalManager.Instance.DATA.CurrentMapNow = "fiji";
    }

    //----------------------------------------------SESI2-------------------------------------------------
    public void LoadTonga(){
        // No map key is set for Tonga; MeterScriptTonga updates the Tonga record without reading
        // CurrentMapNow.
        StartCoroutine(loadAsync("Gameplay_Tonga"));
    }

    public void ReplayTonga() {
        GameplayAdManagerObj.GetComponent<GameplayAdManager>().RemoveBanner();

        StartCoroutine(loadAsync("Gameplay_Tonga"));
    }

    public void LoadEastAsia(){
        StartCoroutine(loadAsync("Gameplay_EastAsia"));
        GlobalManager.Instance.DATA.CurrentMapNow = "eastasia";
    }

    public void ReplayEastAsia() {
        GameplayAdManagerObj.GetComponent<GameplayAdManager>().RemoveBanner();

        StartCoroutine(loadAsync("Gameplay_EastAsia"));
        GlobalManager.Instance.DATA.CurrentMapNow = "eastasia";
    }

    public void LoadMoskau(){
        StartCoroutine(loadAsync("Gameplay_Europe"));
        GlobalManager.Instance.DATA.CurrentMapNow = "europe";
    }

    public void ReplayMoskau() {
        GameplayAdManagerObj.GetComponent<GameplayAdManager>().RemoveBanner();

        StartCoroutine(loadAsync("Gameplay_Europe"));
        GlobalManager.Instance.DATA.CurrentMapNow = "europe";
    }

    public void LoadJava(){
        StartCoroutine(loadAsync("Gameplay_Java"));
        GlobalManager.Instance.DATA.CurrentMapNow = "java";
    }

    public void ReplayJava() {
        GameplayAdManagerObj.GetComponent<GameplayAdManager>().RemoveBanner();

        StartCoroutine(loadAsync("Gameplay_Java"));
        GlobalManager.Instance.DATA.CurrentMapNow = "java";
    }

    public void LoadMiddleEast(){
        StartCoroutine(loadAsync("Gameplay_MiddleEast"));
        GlobalManager.Instance.DATA.CurrentMapNow = "middleeast";
    }

    public void ReplayMiddleEast() {
        GameplayAdManagerObj.GetComponent<GameplayAdManager>().RemoveBanner();

        StartCoroutine(loadAsync("Gameplay_MiddleEast"));
        GlobalManager.Instance.DATA.CurrentMapNow = "middleeast";
    }

    public void LoadNauru(){
        StartCoroutine(loadAsync("Gameplay_Nauru"));
        GlobalManager.Instance.DATA.CurrentMapNow = "nauru";
    }

    public void ReplayNauru() {
        GameplayAdManagerObj.GetComponent<GameplayAdManager>().RemoveBanner();

        StartCoroutine(loadAsync("Gameplay_Nauru"));
        GlobalManager.Instance.DATA.CurrentMapNow = "nauru";
    }

    //-------------------------------------------------------------------------------------------------------
    public void LoadMainMenu()
    {
        // Loads synchronously, without LoadPanel.
        SceneManager.LoadScene("MainMenu");
    }

    public void LoadHome()
    {
        // Writes the current save data before the scene change.
        GlobalManager.Instance.DATA.SaveGameData(true);
        StartCoroutine(loadAsync("Home"));
    }


    IEnumerator loadAsync(string name)
    {
        Debug.Log("coroutine start!");
        LoadPanel.SetActive(true);
        // The loop yields one frame at a time until isDone, so the coroutine ends when the load
        // does.
        AsyncOperation sync = SceneManager.LoadSceneAsync(name);

        while(!sync.isDone) {
            yield return null;
        }
    }

    public void LoadCredit() {
        // CreditNew, AdmobMainScene and DemoScene are loaded synchronously as well.
        SceneManager.LoadScene("CreditNew");
    }

    public void LoadAdmobScene() {
        SceneManager.LoadScene("AdmobMainScene");
    }

    public void ClosePauseMenu() {
        // GetComponent returns null if the player carries only PlayerControllerTonga, so this call
        // would throw; use the Tonga pair in those scenes.
        PlayerObj.GetComponent<PlayerController>().ContinueTheGame();
        pauseMenu.SetActive(false);

    }

    public void OpenPauseMenu() {
        PlayerObj.GetComponent<PlayerController>().PauseTheGame();
        pauseMenu.SetActive(true);


    }

    public void ClosePauseMenuTonga() {
        PlayerObj.GetComponent<PlayerControllerTonga>().ContinueTheGame();
        pauseMenu.SetActive(false);

    }

    public void OpenPauseMenuTonga() {
        PlayerObj.GetComponent<PlayerControllerTonga>().PauseTheGame();
        pauseMenu.SetActive(true);
    }

    public void OpenNotificationTest () {
        SceneManager.LoadScene("DemoScene");

    }
}
