/*
 * Switches the shop between its coin, gems, supply and exchange sections by activating one section
 * panel and deactivating the other three, so exactly one is visible after any call.
 */
using UnityEngine;

public class ShopSectionSelector : MonoBehaviour {

	public GameObject CoinSectionPanel;
	public GameObject GemsSectionPanel;
	public GameObject SupplySectionPanel;
	public GameObject ExchangePanel;
	// Use this for initialization
	void Start () {
		// Each time this component starts, the coin section is shown, whichever section was open
		// before.
		OpenCoinSection();
	}
	
	public void OpenCoinSection() {
		CoinSectionPanel.SetActive(true);
		GemsSectionPanel.SetActive(false);
		SupplySectionPanel.SetActive(false);
		ExchangePanel.SetActive(false);
	}

	public void OpenGemsSection() {
		CoinSectionPanel.SetActive(false);
		GemsSectionPanel.SetActive(true);
		SupplySectionPanel.SetActive(false);
		ExchangePanel.SetActive(false);
	}

	public void OpenSupplySection() {
		CoinSectionPanel.SetActive(false);
		GemsSectionPanel.SetActive(false);
		SupplySectionPanel.SetActive(true);
		ExchangePanel.SetActive(false);
	}
	public void OpenExchangeSection() {
		CoinSectionPanel.SetActive(false);
		GemsSectionPanel.SetActive(false);
		SupplySectionPanel.SetActive(false);
		ExchangePanel.SetActive(true);
	}
}
