/*
 * Fills the record screen once at Start: each map's saved best distance is shown with an "M"
 * suffix, and the coin label shows the saved coin total.
 */
using UnityEngine;
using UnityEngine.UI;

public class MeterRecordLoader : MonoBehaviour {
    public Text FijiMeter;
    public Text TongaMeter;
    public Text JavaMeter;
    public Text EastAsiaMeter;
    public Text EuropeMeter;
    public Text MiddleEastMeter;
    public Text NauruMeter;

    public Text CoinText;

    // Start is called before the first frame update
    void Start()
    {
        LoadMeter();
    }

    /// <summary>
    /// Values are read only once, so labels don't change if records are saved later while this
    /// screen stays open.
    /// </summary>
    void LoadMeter() {
        FijiMeter.text = GlobalManager.Instance.DATA.SaveData.RecordMeter_fiji.ToString() + "M";
        TongaMeter.text = GlobalManager.Instance.DATA.SaveData.RecordMeter_tonga.ToString() + "M";
        JavaMeter.text = GlobalManager.Instance.DATA.SaveData.RecordMeter_java.ToString() + "M";
        EastAsiaMeter.text = GlobalManager.Instance.DATA.SaveData.RecordMeter_eastAsia.ToString() + "M";
        EuropeMeter.text = GlobalManager.Instance.DATA.SaveData.RecordMeter_europe.ToString() + "M";
        MiddleEastMeter.text = GlobalManager.Instance.DATA.SaveData.RecordMeter_middleEast.ToString() + "M";
        NauruMeter.text = GlobalManager.Instance.DATA.SaveData.RecordMeter_nauru.ToString() + "M";

        // TotalCoin is shown as a bare number, unlike the meter labels.
        CoinText.text = GlobalManager.Instance.DATA.SaveData.TotalCoin.ToString();
    }

}
