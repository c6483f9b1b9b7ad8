/*
 * Runs a weapon shop screen on the same PlayerPrefs coin balance and the same click gate as the
 * car shop. Start shows a select button for each gun whose Gun_unlock_N key holds N, or a selected
 * marker for the one stored in SELECTED_GUN. Update raycasts left clicks and dispatches hits on
 * buy and select objects. Buys spend coins, grant bullets and reveal the select button, and
 * selects store the gun index and reset the other owned guns' markers. A shortfall opens the store
 * panel and clears InsufficientCoinInShop._noCoinOn.
 */
using UnityEngine;

public class GunShopNew : MonoBehaviour
{
    public GameObject _costBoxAR;
    public GameObject _costBoxRuger;
    public GameObject _costBoxRamington;
    public GameObject _costBoxCanarry;
    public GameObject _buyAR;
    public GameObject _buyRuger;
    public GameObject _buyRamington;
    public GameObject _buyCanarry;
    public GameObject _selectAR;
    public GameObject _selectRuger;
    public GameObject _selectRamington;
    public GameObject _selectCanarry;
    public GameObject _selectedAR;
    public GameObject _selectedRuger;
    public GameObject _selectedRamington;
    public GameObject _selectedCanarry;
    public GameObject _buyBullet;
    /// <summary>
    /// These mirror Total_BULLETS and total_coin. Every change writes PlayerPrefs first and then
    /// reloads the text from it.
    /// </summary>
    public TextMesh _availableBullets,_availableTotalCoins;
    public GameObject _digitalStore;
    /// <summary>
    /// Replaced in Start by the TweenPosition on _digitalStore, which every shortfall plays
    /// forward.
    /// </summary>
    public TweenPosition _tp;
    private RaycastHit hit;
    void Start()
    {
        _tp = _digitalStore.GetComponent<TweenPosition>();
        _availableTotalCoins.text = "" + PlayerPrefs.GetInt("total_coin");
        _availableBullets.text = "" + PlayerPrefs.GetInt("Total_BULLETS");
        // Guns with no unlock value keep their scene state. Unlike the car shop, no default
        // selection is written, so with nothing owned SELECTED_GUN is left untouched.
        if (PlayerPrefs.GetInt("Gun_unlock_1") == 1)
        {
            _costBoxAR.SetActive(false);
            _selectAR.SetActive(true);
            _selectedAR.SetActive(false);
            // The select button was enabled just above and is swapped back here, so the chosen gun
            // ends with only its selected marker active.
            if (PlayerPrefs.GetInt("SELECTED_GUN") == 1)
            {
                _selectAR.SetActive(false);
                _selectedAR.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("Gun_unlock_2") == 2)
        {
            _costBoxRuger.SetActive(false);
            _selectRuger.SetActive(true);
            _selectedRuger.SetActive(false);
            if (PlayerPrefs.GetInt("SELECTED_GUN") == 2)
            {
                _selectRuger.SetActive(false);
                _selectedRuger.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("Gun_unlock_3") == 3)
        {
            _costBoxRamington.SetActive(false);
            _selectRamington.SetActive(true);
            _selectedRamington.SetActive(false);
            if (PlayerPrefs.GetInt("SELECTED_GUN") == 3)
            {
                _selectRamington.SetActive(false);
                _selectedRamington.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("Gun_unlock_4") == 4)
        {
            _costBoxCanarry.SetActive(false);
            _selectCanarry.SetActive(true);
            _selectedCanarry.SetActive(false);
            if (PlayerPrefs.GetInt("SELECTED_GUN") == 4)
            {
                _selectCanarry.SetActive(false);
                _selectedCanarry.SetActive(true);
            }
        }
    }

    void Update()
    {

        // Clicks are ignored while the insufficient-coin flag is false, which is the case while
        // that panel is showing.
        if (Input.GetMouseButtonDown(0) && InsufficientCoinInShop._noCoinOn)
        {
            Ray _ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            // Only hits within 100 units count. Each field is compared separately against the hit
            // object.
            if (Physics.Raycast(_ray, out hit, 100f))
            {
                if (hit.collider.gameObject == _buyAR)
                {
                    BuyARGun();
                }
                if (hit.collider.gameObject == _selectAR)
                {
                    SelectARGun();
                }
                if (hit.collider.gameObject == _buyRuger)
                {
                    BuyRugerGun();
                }
                if (hit.collider.gameObject == _selectRuger)
                {
                    SelectRugerGun();
                }
                if (hit.collider.gameObject == _buyRamington)
                {
                    BuyRamingtonGun();
                }
                if (hit.collider.gameObject == _selectRamington)
                {
                    SelectRamingtonGun();
                }
                if (hit.collider.gameObject == _buyCanarry)
                {
                    BuyCannaryGun();
                }
                if (hit.collider.gameObject == _selectCanarry)
                {
                    SelectCannaryGun();
                }
                if (hit.collider.gameObject == _buyBullet)
                {
                    BuyBullets();
                }
            }
        }
    }
    /// <summary>
    /// Costs no coins. The first click grants 10 bullets, marks the gun owned and selects it at
    /// once; later clicks do nothing.
    /// </summary>
    public void BuyARGun()
    {
        if (PlayerPrefs.GetInt("Gun_unlock_1") != 1)
        {
            PlayerPrefs.SetInt("Total_BULLETS", PlayerPrefs.GetInt("Total_BULLETS") + 10);
            _availableBullets.text = "" + PlayerPrefs.GetInt("Total_BULLETS");
            PlayerPrefs.SetInt("Gun_unlock_1", 1);
            _costBoxAR.SetActive(false);
            _selectAR.SetActive(true);
            // Called only after the unlock key is stored, because SelectARGun does nothing for an
            // unowned gun.
            SelectARGun();
        }
    }
    /// <summary>
    /// Stores index 1 and turns every other owned gun back to a select button, leaving locked guns
    /// untouched.
    /// </summary>
    public void SelectARGun()
    {
        if (PlayerPrefs.GetInt("Gun_unlock_1") == 1)
        {
            PlayerPrefs.SetInt("SELECTED_GUN", 1);
            _selectAR.SetActive(false);
            _selectedAR.SetActive(true);
            if (PlayerPrefs.GetInt("Gun_unlock_2") == 2)
            {
                _selectRuger.SetActive(true);
                _selectedRuger.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Gun_unlock_3") == 3)
            {
                _selectRamington.SetActive(true);
                _selectedRamington.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Gun_unlock_4") == 4)
            {
                _selectCanarry.SetActive(true);
                _selectedCanarry.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Costs 400 coins and grants 20 bullets. With 500 coins and 5 bullets, a buy leaves 100 coins
    /// and 25 bullets and sets Gun_unlock_2 to 2. The gun is not selected until its select button
    /// is clicked, and if it is already owned neither branch runs.
    /// </summary>
    public void BuyRugerGun()
    {
        if (PlayerPrefs.GetInt("total_coin") < 400 && PlayerPrefs.GetInt("Gun_unlock_2") != 2)
        {
            _tp.PlayForward();
            InsufficientCoinInShop._noCoinOn = false;
            print("insufficient coin____________2");
        }
        else if (PlayerPrefs.GetInt("total_coin") >= 400 && PlayerPrefs.GetInt("Gun_unlock_2") != 2)
        {
            PlayerPrefs.SetInt("Total_BULLETS", PlayerPrefs.GetInt("Total_BULLETS") + 20);
            PlayerPrefs.SetInt("total_coin", PlayerPrefs.GetInt("total_coin") - 400);
            _availableBullets.text = "" + PlayerPrefs.GetInt("Total_BULLETS");
            _availableTotalCoins.text = "" + PlayerPrefs.GetInt("total_coin");
            PlayerPrefs.SetInt("Gun_unlock_2", 2);
            _costBoxRuger.SetActive(false);
            _selectRuger.SetActive(true);
        }
    }
    /// <summary>
    /// Selects gun 2 only if it is owned, turning every other owned gun back to a select button.
    /// </summary>
    public void SelectRugerGun()
    {
        if (PlayerPrefs.GetInt("Gun_unlock_2") == 2 && PlayerPrefs.GetInt("Gun_unlock_2") == 2)
        {
            PlayerPrefs.SetInt("SELECTED_GUN", 2);
            _selectRuger.SetActive(false);
            _selectedRuger.SetActive(true);
            if (PlayerPrefs.GetInt("Gun_unlock_1") == 1)
            {
                _selectAR.SetActive(true);
                _selectedAR.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Gun_unlock_3") == 3)
            {
                _selectRamington.SetActive(true);
                _selectedRamington.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Gun_unlock_4") == 4)
            {
                _selectCanarry.SetActive(true);
                _selectedCanarry.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Costs 800 coins and grants 30 bullets. With 799 coins the store opens instead.
    /// </summary>
    public void BuyRamingtonGun()
    {
        if (PlayerPrefs.GetInt("total_coin") < 800 && PlayerPrefs.GetInt("Gun_unlock_3") != 3)
        {
            _tp.PlayForward();
            InsufficientCoinInShop._noCoinOn = false;
            print("insufficient coin____________3");
        }
        else if (PlayerPrefs.GetInt("total_coin") >= 800 && PlayerPrefs.GetInt("Gun_unlock_3") != 3)
        {
            PlayerPrefs.SetInt("Total_BULLETS", PlayerPrefs.GetInt("Total_BULLETS") + 30);
            PlayerPrefs.SetInt("total_coin", PlayerPrefs.GetInt("total_coin") - 800);
            _availableBullets.text = "" + PlayerPrefs.GetInt("Total_BULLETS");
            _availableTotalCoins.text = "" + PlayerPrefs.GetInt("total_coin");
            PlayerPrefs.SetInt("Gun_unlock_3", 3);
            _costBoxRamington.SetActive(false);
            _selectRamington.SetActive(true);
        }
    }
    /// <summary>
    /// Selects gun 3 only if it is owned, resetting the other owned guns to select buttons.
    /// </summary>
    public void SelectRamingtonGun()
    {
        if (PlayerPrefs.GetInt("Gun_unlock_3") == 3 && PlayerPrefs.GetInt("Gun_unlock_3") == 3)
        {
            PlayerPrefs.SetInt("SELECTED_GUN", 3);
            _selectRamington.SetActive(false);
            _selectedRamington.SetActive(true);
            if (PlayerPrefs.GetInt("Gun_unlock_1") == 1)
            {
                _selectAR.SetActive(true);
                _selectedAR.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Gun_unlock_2") == 2)
            {
                _selectRuger.SetActive(true);
                _selectedRuger.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Gun_unlock_4") == 4)
            {
                _selectCanarry.SetActive(true);
                _selectedCanarry.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Costs 1500 coins and grants 10 bullets; otherwise it follows the other paid guns.
    /// </summary>
    public void BuyCannaryGun()
    {
        if (PlayerPrefs.GetInt("total_coin") < 1500 && PlayerPrefs.GetInt("Gun_unlock_4") != 4)
        {
            _tp.PlayForward();
            InsufficientCoinInShop._noCoinOn = false;
            print("insufficient coin____________4");
        }
        else if (PlayerPrefs.GetInt("total_coin") >= 1500 && PlayerPrefs.GetInt("Gun_unlock_4") != 4)
        {
            PlayerPrefs.SetInt("Total_BULLETS", PlayerPrefs.GetInt("Total_BULLETS") + 10);
            PlayerPrefs.SetInt("total_coin", PlayerPrefs.GetInt("total_coin") - 1500);
            _availableBullets.text = "" + PlayerPrefs.GetInt("Total_BULLETS");
            _availableTotalCoins.text = "" + PlayerPrefs.GetInt("total_coin");
            PlayerPrefs.SetInt("Gun_unlock_4", 4);
            _costBoxCanarry.SetActive(false);
            _selectCanarry.SetActive(true);
        }
    }
    /// <summary>
    /// Selects gun 4 only if it is owned, resetting the other owned guns to select buttons.
    /// </summary>
    public void SelectCannaryGun()
    {
        if (PlayerPrefs.GetInt("Gun_unlock_4") == 4 && PlayerPrefs.GetInt("Gun_unlock_4") == 4)
        {
            PlayerPrefs.SetInt("SELECTED_GUN", 4);
            _selectCanarry.SetActive(false);
            _selectedCanarry.SetActive(true);
            if (PlayerPrefs.GetInt("Gun_unlock_1") == 1)
            {
                _selectAR.SetActive(true);
                _selectedAR.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Gun_unlock_2") == 2)
            {
                _selectRuger.SetActive(true);
                _selectedRuger.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Gun_unlock_3") == 3)
            {
                _selectRamington.SetActive(true);
                _selectedRamington.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Sells 10 bullets for 10 coins with no ownership check. 25 coins allow two buys (25 → 15 → 5)
    /// before the store opens.
    /// </summary>
    public void BuyBullets()
    {
        if (PlayerPrefs.GetInt("total_coin") >= 10)
        {
            PlayerPrefs.SetInt("total_coin", PlayerPrefs.GetInt("total_coin") - 10);
            PlayerPrefs.SetInt("Total_BULLETS", PlayerPrefs.GetInt("Total_BULLETS") + 10);
            _availableBullets.text = "" + PlayerPrefs.GetInt("Total_BULLETS");
            _availableTotalCoins.text = "" + PlayerPrefs.GetInt("total_coin");
        }
        else
        {
            InsufficientCoinInShop._noCoinOn = false;
            _tp.PlayForward();
            print("SoOrY...!!!  u don't have sufficient coins.");
        }
    }
}
