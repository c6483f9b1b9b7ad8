/*
 * Runs a car shop screen whose state lives entirely in PlayerPrefs: a shared coin balance, one
 * unlock key per extra car and the chosen car index. Start rebuilds each car's cost box, select
 * button and selected marker from those keys. Update turns each left click into a raycast and
 * routes a hit on a button object to the matching buy or select method. Buy methods spend coins
 * and reveal a car's select button, and select methods store the index and flip the markers. A
 * shortfall opens the store panel and clears InsufficientCoinInShop._noCoinOn, which stops this
 * class from taking clicks until that flag is set true again.
 */
using UnityEngine;

public class CarShop : MonoBehaviour
{

    /// <summary>
    /// A cost box shows while a car is locked. Start and the buy methods hide it once the car's
    /// unlock key holds the car's index.
    /// </summary>
    public GameObject _costBoxHammer;
    public GameObject _costBoxDaster;
    public GameObject _costBoxMonster;
    /// <summary>
    /// Update matches these against the raycast hit by object identity, so each needs a collider to
    /// be clickable.
    /// </summary>
    public GameObject _buyHammer;
    public GameObject _buyDaster;
    public GameObject _buyMonster;
    /// <summary>
    /// Each car has a select button and a selected marker. For an owned car the code shows select
    /// when another car is chosen and selected when it is the current one.
    /// </summary>
    public GameObject _selectFury;
    public GameObject _selectHammer;
    public GameObject _selectDaster;
    public GameObject _selectMonster;
    public GameObject _selectedFury;
    public GameObject _selectedHammer;
    public GameObject _selectedDaster;
    public GameObject _selectedMonster;
    public GameObject _buyBooster;
    public GameObject _buyFuel;

    /// <summary>
    /// These labels mirror PlayerPrefs counters. Each change writes the key first and then reads it
    /// back into the text.
    /// </summary>
    public TextMesh _availableBooster, _availableFuel, _availableTotalCoins;
    public GameObject _digitalStore;
    /// <summary>
    /// Although public, it is replaced in Start by the TweenPosition on _digitalStore. Every
    /// shortfall path calls PlayForward on it to bring the store panel in.
    /// </summary>
    public TweenPosition _tp;

    /// <summary>
    /// Reused by Update for each raycast result.
    /// </summary>
    private RaycastHit hit;
    void Start()
    {
        // This has to run before any buy method, since each shortfall branch calls
        // _tp.PlayForward.
        _tp = _digitalStore.GetComponent<TweenPosition>();

        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run shows zero coins,
        // boosters and fuel.
        _availableTotalCoins.text = "" + PlayerPrefs.GetInt("total_coin");
        _availableBooster.text = "" + PlayerPrefs.GetInt("Total_BOOSTER");
        _availableFuel.text = "" + PlayerPrefs.GetInt("TOTAL_FUEL");

        // An unlock key holds its car's own index (2, 3 or 4) once bought and reads 0 before that.
        // With no extra car bought, the first car, which has no unlock key, is forced as the
        // choice.
        if (PlayerPrefs.GetInt("car_unlock2") == 0 && PlayerPrefs.GetInt("car_unlock3") == 0 && PlayerPrefs.GetInt("car_unlock4") == 0)
        {
            PlayerPrefs.SetInt("select_car", 1);
        }
        // The four blocks below test different values of select_car, so at most one runs. Each
        // marks the chosen car as selected and gives every other owned car a select button. The
        // first car is always treated as owned, so it needs no unlock check.
        if (PlayerPrefs.GetInt("select_car") == 1)
        {
            _selectFury.SetActive(false);
            _selectedFury.SetActive(true);
            if (PlayerPrefs.GetInt("car_unlock2") == 2)
            {
                _costBoxHammer.SetActive(false);
                _selectHammer.SetActive(true);
                _selectedHammer.SetActive(false);
            }
            if (PlayerPrefs.GetInt("car_unlock3") == 3)
            {
                _costBoxDaster.SetActive(false);
                _selectDaster.SetActive(true);
                _selectedDaster.SetActive(false);
            }
            if (PlayerPrefs.GetInt("car_unlock4") == 4)
            {
                _costBoxMonster.SetActive(false);
                _selectMonster.SetActive(true);
                _selectedMonster.SetActive(false);
            }
        }
        // Here the chosen car's cost box is hidden directly, without reading its unlock key.
        if (PlayerPrefs.GetInt("select_car") == 2)
        {
            _costBoxHammer.SetActive(false);
            _selectHammer.SetActive(false);
            _selectedHammer.SetActive(true);
            _selectFury.SetActive(true);
            _selectedFury.SetActive(false);

            if (PlayerPrefs.GetInt("car_unlock3") == 3)
            {
                _costBoxDaster.SetActive(false);
                _selectDaster.SetActive(true);
                _selectedDaster.SetActive(false);
            }
            if (PlayerPrefs.GetInt("car_unlock4") == 4)
            {
                _costBoxMonster.SetActive(false);
                _selectMonster.SetActive(true);
                _selectedMonster.SetActive(false);
            }
        }
        if (PlayerPrefs.GetInt("select_car") == 3)
        {
            _costBoxDaster.SetActive(false);
            _selectDaster.SetActive(false);
            _selectedDaster.SetActive(true);
            _selectFury.SetActive(true);
            _selectedFury.SetActive(false);

            if (PlayerPrefs.GetInt("car_unlock2") == 2)
            {
                _costBoxHammer.SetActive(false);
                _selectHammer.SetActive(true);
                _selectedHammer.SetActive(false);
            }
            if (PlayerPrefs.GetInt("car_unlock4") == 4)
            {
                _costBoxMonster.SetActive(false);
                _selectMonster.SetActive(true);
                _selectedMonster.SetActive(false);
            }
        }
        // A select_car value outside 1 to 4 matches no block, which leaves every object in its
        // scene state.
        if (PlayerPrefs.GetInt("select_car") == 4)
        {
            _costBoxMonster.SetActive(false);
            _selectMonster.SetActive(false);
            _selectedMonster.SetActive(true);
            _selectFury.SetActive(true);
            _selectedFury.SetActive(false);

            if (PlayerPrefs.GetInt("car_unlock2") == 2)
            {
                _costBoxHammer.SetActive(false);
                _selectHammer.SetActive(true);
                _selectedHammer.SetActive(false);
            }
            if (PlayerPrefs.GetInt("car_unlock3") == 3)
            {
                _costBoxDaster.SetActive(false);
                _selectDaster.SetActive(true);
                _selectedDaster.SetActive(false);
            }
        }
    }

    void Update()
    {

        // Clicks are ignored while the static _noCoinOn is false, which is the case while the
        // insufficient-coin panel is up. A static bool starts false, so input stays blocked until
        // InsufficientCoinInShop.Start sets it.
        if (Input.GetMouseButtonDown(0) && InsufficientCoinInShop._noCoinOn)
        {
            Ray _ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            // Only hits within 100 units count. The checks below are separate ifs rather than
            // else-ifs, so one hit runs every action whose field refers to the hit object.
            if (Physics.Raycast(_ray, out hit, 100f))
            {
                if (hit.collider.gameObject == _selectFury)
                {
                    SelectBlackFury();
                }
                if (hit.collider.gameObject == _buyHammer)
                {
                    BuyHammerHambo();
                }
                if (hit.collider.gameObject == _selectHammer)
                {
                    SelectHammerHambo();
                }
                if (hit.collider.gameObject == _buyDaster)
                {
                    BuyDasterTruck();
                }
                if (hit.collider.gameObject == _selectDaster)
                {
                    SelectDasterTruck();
                }
                if (hit.collider.gameObject == _buyMonster)
                {
                    BuyMonsterGaint();
                }
                if (hit.collider.gameObject == _selectMonster)
                {
                    SelectMonsterGaint();
                }
                if (hit.collider.gameObject == _buyBooster)
                {
                    BuyBooster();
                }
                if (hit.collider.gameObject == _buyFuel)
                {
                    BuyFuel();
                }
            }
        }
    }

    /// <summary>
    /// Needs no unlock check because car 1 is always owned. It stores index 1 and turns every other
    /// owned car back to a select button, and it leaves locked cars' objects alone.
    /// </summary>
    public void SelectBlackFury()
    {
        PlayerPrefs.SetInt("select_car", 1);
        _selectFury.SetActive(false);
        _selectedFury.SetActive(true);
        if (PlayerPrefs.GetInt("car_unlock2") == 2)
        {
            _selectHammer.SetActive(true);
            _selectedHammer.SetActive(false);
        }
        if (PlayerPrefs.GetInt("car_unlock3") == 3)
        {
            _selectDaster.SetActive(true);
            _selectedDaster.SetActive(false);
        }
        if (PlayerPrefs.GetInt("car_unlock4") == 4)
        {
            _selectMonster.SetActive(true);
            _selectedMonster.SetActive(false);
        }
    }
    /// <summary>
    /// Costs 200 coins, with three outcomes. Not owned and short of coins opens the store; not
    /// owned with enough coins buys the car; already owned does nothing. Example: 250 coins leaves
    /// 50, sets car_unlock2 to 2 and swaps the cost box for a select button, but the car is not
    /// selected.
    /// </summary>
    public void BuyHammerHambo()
    {
        if (PlayerPrefs.GetInt("total_coin") < 200 && PlayerPrefs.GetInt("car_unlock2") != 2)
        {
            // Clearing the flag freezes shop clicks until the panel's Cancel or Play sets it true.
            InsufficientCoinInShop._noCoinOn = false;
            _tp.PlayForward();
        }
        else if (PlayerPrefs.GetInt("total_coin") >= 200 && PlayerPrefs.GetInt("car_unlock2") != 2)
        {
            // The coin key is written before the label reads it back, so the label shows the new
            // balance.
            PlayerPrefs.SetInt("total_coin", PlayerPrefs.GetInt("total_coin") - 200);
            _availableTotalCoins.text = "" + PlayerPrefs.GetInt("total_coin");
            PlayerPrefs.SetInt("car_unlock2", 2);
            _costBoxHammer.SetActive(false);
            _selectHammer.SetActive(true);
        }
    }
    /// <summary>
    /// Does nothing unless car 2 is owned. When it runs, it also re-enables the first car's select
    /// button, since that car is always owned.
    /// </summary>
    public void SelectHammerHambo()
    {
        if (PlayerPrefs.GetInt("car_unlock2") == 2)
        {
            PlayerPrefs.SetInt("select_car", 2);
            _selectHammer.SetActive(false);
            _selectedHammer.SetActive(true);
            _selectFury.SetActive(true);
            _selectedFury.SetActive(false);
            if (PlayerPrefs.GetInt("car_unlock3") == 3)
            {
                _selectDaster.SetActive(true);
                _selectedDaster.SetActive(false);
            }
            if (PlayerPrefs.GetInt("car_unlock4") == 4)
            {
                _selectMonster.SetActive(true);
                _selectedMonster.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Follows the car 2 purchase pattern at a price of 800 coins. Exactly 800 coins buys the car
    /// and leaves 0, while 799 opens the store.
    /// </summary>
    public void BuyDasterTruck()
    {
        if (PlayerPrefs.GetInt("total_coin") < 800 && PlayerPrefs.GetInt("car_unlock3") != 3)
        {
            InsufficientCoinInShop._noCoinOn = false;
            _tp.PlayForward();
        }
        else if (PlayerPrefs.GetInt("total_coin") >= 800 && PlayerPrefs.GetInt("car_unlock3") != 3)
        {
            PlayerPrefs.SetInt("total_coin", PlayerPrefs.GetInt("total_coin") - 800);
            _availableTotalCoins.text = "" + PlayerPrefs.GetInt("total_coin");
            PlayerPrefs.SetInt("car_unlock3", 3);
            _costBoxDaster.SetActive(false);
            _selectDaster.SetActive(true);
        }
    }
    /// <summary>
    /// Selects car 3 only if car_unlock3 holds 3, then resets the first car and any other owned car
    /// to a select button.
    /// </summary>
    public void SelectDasterTruck()
    {
        if (PlayerPrefs.GetInt("car_unlock3") == 3)
        {
            PlayerPrefs.SetInt("select_car", 3);
            _selectDaster.SetActive(false);
            _selectedDaster.SetActive(true);
            _selectFury.SetActive(true);
            _selectedFury.SetActive(false);
            if (PlayerPrefs.GetInt("car_unlock2") == 2)
            {
                _selectHammer.SetActive(true);
                _selectedHammer.SetActive(false);
            }
            if (PlayerPrefs.GetInt("car_unlock4") == 4)
            {
                _selectMonster.SetActive(true);
                _selectedMonster.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Follows the same pattern at 1500 coins. For example, 1600 coins leaves 100 and sets
    /// car_unlock4 to 4.
    /// </summary>
    public void BuyMonsterGaint()
    {
        if (PlayerPrefs.GetInt("total_coin") < 1500 && PlayerPrefs.GetInt("car_unlock4") != 4)
        {
            InsufficientCoinInShop._noCoinOn = false;
            _tp.PlayForward();
        }
        else if (PlayerPrefs.GetInt("total_coin") >= 1500 && PlayerPrefs.GetInt("car_unlock4") != 4)
        {
            PlayerPrefs.SetInt("total_coin", PlayerPrefs.GetInt("total_coin") - 1500);
            _availableTotalCoins.text = "" + PlayerPrefs.GetInt("total_coin");
            PlayerPrefs.SetInt("car_unlock4", 4);
            _costBoxMonster.SetActive(false);
            _selectMonster.SetActive(true);
        }
    }
    /// <summary>
    /// Selects car 4 only if it is owned, resetting the first car and any other owned car to a
    /// select button.
    /// </summary>
    public void SelectMonsterGaint()
    {
        if (PlayerPrefs.GetInt("car_unlock4") == 4)
        {
            PlayerPrefs.SetInt("select_car", 4);
            _selectMonster.SetActive(false);
            _selectedMonster.SetActive(true);
            _selectFury.SetActive(true);
            _selectedFury.SetActive(false);
            if (PlayerPrefs.GetInt("car_unlock2") == 2)
            {
                _selectHammer.SetActive(true);
                _selectedHammer.SetActive(false);
            }
            if (PlayerPrefs.GetInt("car_unlock3") == 3)
            {
                _selectDaster.SetActive(true);
                _selectedDaster.SetActive(false);
            }
        }
    }
    /// <summary>
    /// A consumable with no ownership check: each click spends 50 coins for one booster. So 120
    /// coins allow two buys (120 → 70 → 20), and the third click opens the store.
    /// </summary>
    public void BuyBooster()
    {
        if (PlayerPrefs.GetInt("total_coin") >= 50)
        {
            PlayerPrefs.SetInt("total_coin", PlayerPrefs.GetInt("total_coin") - 50);
            PlayerPrefs.SetInt("Total_BOOSTER", PlayerPrefs.GetInt("Total_BOOSTER") + 1);
            _availableBooster.text = "" + PlayerPrefs.GetInt("Total_BOOSTER");
            _availableTotalCoins.text = "" + PlayerPrefs.GetInt("total_coin");
        }
        else
        {
            InsufficientCoinInShop._noCoinOn = false;
            _tp.PlayForward();
        }
    }
    /// <summary>
    /// Works like the booster purchase at 50 coins per unit, counted under TOTAL_FUEL.
    /// </summary>
    public void BuyFuel()
    {
        if (PlayerPrefs.GetInt("total_coin") >= 50)
        {
            PlayerPrefs.SetInt("total_coin", PlayerPrefs.GetInt("total_coin") - 50);
            PlayerPrefs.SetInt("TOTAL_FUEL", PlayerPrefs.GetInt("TOTAL_FUEL") + 1);
            _availableFuel.text = "" + PlayerPrefs.GetInt("TOTAL_FUEL");
            _availableTotalCoins.text = "" + PlayerPrefs.GetInt("total_coin");
        }
        else
        {
            InsufficientCoinInShop._noCoinOn = false;
            _tp.PlayForward();
        }
    }
}
