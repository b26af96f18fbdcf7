/*
 * Runs a three-vehicle selection screen. The next and previous buttons move a counter, and each
 * frame the counter picks the active preview camera and rebuilds the name, price and button labels
 * from PlayerPrefs unlock flags. The select button buys a locked vehicle with the saved cash, or,
 * if the vehicle is already owned, stores its index in both this class's static selectedTukTuk and
 * MainScript.selectedTukTuk. Purchases write the new cash total and the unlock flag straight to
 * PlayerPrefs.
 */
using UnityEngine;

public class _TukTuk : MonoBehaviour
{
    public GameObject cameraTukTuk1, cameraTukTuk2, cameraTukTuk3;
    public Transform posTukTuk1, posTukTuk2, posTukTuk3;

    public UILabel unlockLabel, cashLabel, errorLabel, tukTukName, tukTukCost;
    public UISprite previousButton, nextButton, buySpriteCar2, buySpriteCar3;


    public int cash;
    /// <summary>
    /// Index of the vehicle on screen. Update and SelectTukTukButton act only on 0, 1 and 2, and
    /// the buttons do not clamp it.
    /// </summary>
    public int tukTukcounter;
    public static int selectedTukTuk;
    /// <summary>
    /// Seconds left before the error label hides itself. It is reset to 2 each time the label is
    /// hidden.
    /// </summary>
    private float errortimer = 2;


    // Use this for initialization
    void Start()
    {

        tukTukcounter = 0;
        // Each visit starts on vehicle 0 and selects it, whatever was chosen before.
        MainScript.selectedTukTuk = selectedTukTuk = 0;
        Time.timeScale = 1f;
        // A local copy of the saved balance that purchases subtract from and write back. The cash
        // label reads PlayerPrefs directly instead.
        cash = PlayerPrefs.GetInt("CASH");
    }

    // Update is called once per frame
    void Update()
    {
        if (errorLabel.enabled)
        {
            if (errortimer >= 0)
            {
                errortimer -= Time.deltaTime;
            }
            // This is a separate check, not an else branch, so the frame that takes the timer to
            // zero also hides the label. The next error then shows for the full 2 seconds.
            if (errortimer <= 0)
            {
                errortimer = 2;
                errorLabel.enabled = false;
            }
        }

        // The label is refreshed from PlayerPrefs every frame, so a purchase shows at once.
        cashLabel.text = PlayerPrefs.GetInt("CASH").ToString();


        if (tukTukcounter == 0)
        {
            cameraTukTuk1.SetActive(true);
            cameraTukTuk2.SetActive(false);
            cameraTukTuk3.SetActive(false);

            previousButton.enabled = false;
            nextButton.enabled = true;
            tukTukName.text = "1978 Sakoda";

            // A flag of 1 means owned. A missing key reads as 0, so every vehicle starts locked.
            if (PlayerPrefs.GetInt("TUKTUK1") == 1)
            {
                unlockLabel.text = "SELECT";
                tukTukCost.text = string.Empty;
                // Slots 0 and 1 share buySpriteCar2, and slot 2 uses buySpriteCar3.
                buySpriteCar2.enabled = false;

            }

            else
            {
                unlockLabel.text = "UNLOCK";
                tukTukCost.text = "Unlock For: 100 Coins";
                buySpriteCar2.enabled = true;

            }
        }

        if (tukTukcounter == 1)
        {
            cameraTukTuk1.SetActive(false);
            cameraTukTuk2.SetActive(true);
            cameraTukTuk3.SetActive(false);
            previousButton.enabled = true;
            nextButton.enabled = true;
            tukTukName.text = "1974 Ford Mustang";

            if (PlayerPrefs.GetInt("TUKTUK2") == 1)
            {
                unlockLabel.text = "SELECT";
                tukTukCost.text = string.Empty;
                buySpriteCar2.enabled = false;

            }

            else
            {
                unlockLabel.text = "UNLOCK";
                tukTukCost.text = "Unlock For: 100 Coins";
                buySpriteCar2.enabled = true;

            }
        }

        if (tukTukcounter == 2)
        {
            cameraTukTuk1.SetActive(false);
            cameraTukTuk2.SetActive(false);
            cameraTukTuk3.SetActive(true);

            previousButton.enabled = true;
            nextButton.enabled = false;
            tukTukName.text = "1976 Chevrolet Camaro";

            if (PlayerPrefs.GetInt("TUKTUK3") == 1)
            {
                unlockLabel.text = "SELECT";
                tukTukCost.text = string.Empty;
                buySpriteCar3.enabled = false;
            }
            else
            {
                unlockLabel.text = "UNLOCK";
                tukTukCost.text = "Unlock For: 250 Coins";
                buySpriteCar3.enabled = true;
            }

        }

    }

    /// <summary>
    /// Chooses between buying and selecting from unlockLabel.text, which Update sets to UNLOCK or
    /// SELECT from the unlock flag of the current slot.
    /// </summary>
    public void SelectTukTukButton()
    {
        if (tukTukcounter == 0)
        {
            if (unlockLabel.text == "UNLOCK")
            {
                // Example: with 150 cash, unlocking slot 0 leaves 50 saved. Unlocking slot 2 for
                // 250 would instead show the error label.
                if (cash >= 100)
                {
                    cash -= 100;
                    PlayerPrefs.SetInt("CASH", cash);
                    PlayerPrefs.SetInt("TUKTUK1", 1);
                    // A successful purchase also selects the vehicle at once.
                    MainScript.selectedTukTuk = selectedTukTuk = 0;
                }
                else
                {
                    errorLabel.enabled = true;
                    errorLabel.text = "Not Enough Cash";

                }
            }
            else
            {
                MainScript.selectedTukTuk = selectedTukTuk = 0;
            }
        }

        if (tukTukcounter == 1)
        {

            if (unlockLabel.text == "UNLOCK")
            {
                if (cash >= 100)
                {
                    cash -= 100;
                    PlayerPrefs.SetInt("CASH", cash);
                    PlayerPrefs.SetInt("TUKTUK2", 1);
                    MainScript.selectedTukTuk = selectedTukTuk = 1;
                }
                else
                {
                    errorLabel.enabled = true;
                    errorLabel.text = "Not Enough Coins";

                }
            }
            else
            {
                MainScript.selectedTukTuk = selectedTukTuk = 1;
            }
        }

        if (tukTukcounter == 2)
        {

            if (unlockLabel.text == "UNLOCK")
            {
                if (cash >= 250)
                {
                    cash -= 250;
                    PlayerPrefs.SetInt("CASH", cash);
                    PlayerPrefs.SetInt("TUKTUK3", 1);
                    MainScript.selectedTukTuk = selectedTukTuk = 2;
                }
                else
                {
                    errorLabel.enabled = true;
                    errorLabel.text = "Not Enough Coins";
                }
            }

            else
            {
                MainScript.selectedTukTuk = selectedTukTuk = 2;
            }
        }
    }

    /// <summary>
    /// Moves one slot per press. Update shows the new slot's camera and labels on the next frame.
    /// </summary>
    public void NextCarButton()
    {
        tukTukcounter++;

    }
    public void PreviousCarButton()
    {

        tukTukcounter--;

    }
}
