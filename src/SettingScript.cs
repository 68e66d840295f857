/*
 * Drives the game's pop-up panels (settings, aquarium, fish upgrade, shop, daily reward, daily
 * coin and quest) over one shared dark background. Start caches each panel's Animator. Each Open
 * method activates the background and its panel, then plays their intro states by name. Each Close
 * method plays the outro states and uses Invoke to hide the background and the panel one second
 * later. All panels share the single dark background object.
 */
using UnityEngine;
using UnityEngine.UI;


public class SettingScript : MonoBehaviour {

	public GameObject darkbg;
	Animator darkbgAnimator;

	public GameObject settingPanel;
	Animator SettingPanelAnimator;

	public GameObject aquariumPanel;
	Animator aquariumPanelAnimator;

	public GameObject fishUpgradePanel;
	Animator fishUpgradePanelAnimator;

	public GameObject shopPanel;
	Animator shopPanelAnimator;

	public GameObject levelPanel;

	public GameObject questPanel;
	Animator QuestPanelAnimator;

	/// <summary>
	/// Disabled while the daily reward panel is open and re-enabled when it closes.
	/// </summary>
	public Button BuyCoinBtn;

	public GameObject dailyRewardPanel;
	Animator dailyRewardPanelAnimator;

	public GameObject dailyCoinPanel;
	Animator dailyCoinAnimator;


	// Use this for initialization
	void Start () {
		// Every Open and Close method relies on these cached Animators, so none of them may run
		// before Start. levelPanel gets no Animator here.
		darkbgAnimator = darkbg.GetComponent<Animator>();
		dailyRewardPanelAnimator = dailyRewardPanel.GetComponent<Animator>();
		dailyCoinAnimator = dailyCoinPanel.GetComponent<Animator>();
		SettingPanelAnimator = settingPanel.GetComponent<Animator>();
		QuestPanelAnimator = questPanel.GetComponent<Animator>();
		fishUpgradePanelAnimator = fishUpgradePanel.GetComponent<Animator>();
		shopPanelAnimator = shopPanel.GetComponent<Animator>();
		aquariumPanelAnimator = aquariumPanel.GetComponent<Animator>();
	}
	

	public void CloseSetting() {
		darkbgAnimator.Play("DarkbgFadeOut");
		SettingPanelAnimator.Play("SettingPanelAnimOut");

		// Invoke finds the method by this string name on this component, so renaming
		// DeactiveDarkbg or a panel's Deactive method breaks the delayed hide. The one-second
		// delay lets the outro animations play before the objects are hidden.
		Invoke ("DeactiveDarkbg", 1);
		Invoke ("DeactiveSettingPanel", 1f);
	}

	public void OpenSetting() {

		// The objects are activated before Play so their Animators are enabled and can start the
		// intro state.
		darkbg.SetActive (true);
		darkbgAnimator.Play("DarkbgFadeIn");

		settingPanel.SetActive(true);
		SettingPanelAnimator.Play("SettingPanelAnim");
	}


	void DeactiveSettingPanel () {
		settingPanel.SetActive(false);
	}

	//FISH SHOP
	public void OpenAquarium() {
		darkbg.SetActive (true);
		darkbgAnimator.Play("DarkbgFadeIn");

		aquariumPanel.SetActive(true);
		aquariumPanelAnimator.Play("AquariumPanelAnim");
	}

	public void CloseAquarium() {
		darkbgAnimator.Play("DarkbgFadeOut");
		aquariumPanelAnimator.Play("AquariumPanelAnimOut");

		Invoke ("DeactiveDarkbg", 1);
		Invoke ("DeactiveAquariumPanel", 1f);
	}

	void DeactiveAquariumPanel () {
		aquariumPanel.SetActive(false);
	}

	public void OpenFishUpgrade() {
		darkbg.SetActive (true);
		darkbgAnimator.Play("DarkbgFadeIn");

		fishUpgradePanel.SetActive(true);
		fishUpgradePanelAnimator.Play("FishShopPanel");
	}

	public void CloseFishUpgrade() {
		darkbgAnimator.Play("DarkbgFadeOut");
		fishUpgradePanelAnimator.Play("FishShopPanelOut");

		Invoke ("DeactiveDarkbg", 1);
		Invoke ("DeactiveFishShopPanel", 1f);
	}

	void DeactiveFishShopPanel () {
		fishUpgradePanel.SetActive(false);
	}

	public void OpenShop() {
		darkbg.SetActive (true);
		darkbgAnimator.Play("DarkbgFadeIn");

		shopPanel.SetActive(true);
		shopPanelAnimator.Play("ShopPanelAnim");
	}

	public void CloseShop() {
		darkbgAnimator.Play("DarkbgFadeOut");
		shopPanelAnimator.Play("ShopPanelAnimOut");

		Invoke ("DeactiveDarkbg", 1);
		Invoke ("DeactiveShopPanel", 1f);
	}

	void DeactiveShopPanel () {
		shopPanel.SetActive(false);
	}

	public void OpenDailyReward() {
		// Turned off first so the coin purchase button cannot be pressed while the daily reward
		// panel is shown; CloseDailyReward turns it back on.
		BuyCoinBtn.interactable = false;
		darkbg.SetActive (true);
		darkbgAnimator.Play("DarkbgFadeIn");
		dailyRewardPanel.SetActive(true);
		dailyRewardPanelAnimator.Play("PanelAnimation");
	}

	public void CloseDailyReward() {
		BuyCoinBtn.interactable = true;
		darkbgAnimator.Play("DarkbgFadeOut");
		dailyRewardPanelAnimator.Play("PanelAnimationOut");

		Invoke ("DeactiveDarkbg", 1);
		Invoke ("DeactiveDailyRewardPanel", 1f);
	}

	/// <summary>
	/// Every Close method schedules this to hide the shared dark background once its fade-out has
	/// had a second to run.
	/// </summary>
	void DeactiveDarkbg () {
		darkbg.SetActive(false);
	}

	void DeactiveDailyRewardPanel () {
		dailyRewardPanel.SetActive(false);
	}

	public void OpenDailyCoin() {
		darkbg.SetActive (true);
		darkbgAnimator.Play("DarkbgFadeIn");

		dailyCoinPanel.SetActive(true);
		dailyCoinAnimator.Play("DailyCoinPanel");
	}

	public void CloseDailyCoin() {
		darkbgAnimator.Play("DarkbgFadeOut");
		dailyCoinAnimator.Play("DailyCoinPanelOut");

		Invoke ("DeactiveDarkbg", 1);
		Invoke ("DeactiveDailyCoinPanel", 1f);
	}

	void DeactiveDailyCoinPanel () {
		dailyCoinPanel.SetActive(false);
	}


	public void OpenQuestPanel () {
		darkbg.SetActive (true);
		darkbgAnimator.Play("DarkbgFadeIn");

		questPanel.SetActive(true);
		QuestPanelAnimator.Play("QuestPanelAnim");
	}

	public void CloseQuestPanel() {
		darkbgAnimator.Play("DarkbgFadeOut");
		QuestPanelAnimator.Play("QuestPanelAnimOut");

		Invoke ("DeactiveDarkbg", 1);
		Invoke ("DeactiveQuestPanel", 1f);
	}

	void DeactiveQuestPanel () {
		questPanel.SetActive(false);
	}
}
