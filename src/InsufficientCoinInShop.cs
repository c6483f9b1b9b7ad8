/*
 * Controls the insufficient-coin panel and owns the static flag _noCoinOn, which both shops and
 * the swipe rotator read before accepting clicks.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class InsufficientCoinInShop : MonoBehaviour
{

    public GameObject _insufficientCoin;
    public TweenPosition _tp;
    public static bool _noCoinOn;

    public UILabel _totalCoins;
    public TextMesh _totalCoinsInShop;

    void Start()
    {
        // Sound plays only when the sound preference is exactly "on".
        if (PlayerPrefs.GetString("sound") == "on")
        {
            GetComponent<AudioSource>().Play();
        }

        // Reset on each scene start so input is open by default.
        _noCoinOn = true;
        _tp = _insufficientCoin.GetComponent<TweenPosition>();
    }

    void Update()
    {

    }

    public void Cancel()
    {
        _noCoinOn = true;
        // Reopens input and plays the panel's tween in reverse.
        _tp.PlayReverse();
    }

    public void Play()
    {
        _noCoinOn = true;
        // Clears the block before loading Selection_page, since a static flag keeps its value
        // across scene loads.
        SceneManager.LoadScene("Selection_page");
    }

    public void Coin300()
    {
    }

    public void Coin1000()
    {
    }

    public void Coin2500()
    {
    }

    public void Coin5000()
    {
    }

    public void Coin8000()
    {
    }

    public void ShowVideoGetCoin()
    {
    }
}
