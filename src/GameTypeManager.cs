/*
 * Keeps one persistent scene object that records which game engine and which seasonal skin are
 * active, and answers type queries about them. Instance finds it lazily and caches it.
 */
using UnityEngine;

public class GameTypeManager : MonoBehaviour
{
    static GameTypeManager instance;
	public enum GameEngineType
	{
		Match,
		Link,
        Slide,
    }
	public GameEngineType _type;
    public enum GameSkinType
	{
		Normal,
		Valentine,
		Holiday,
		StPatrick,
		Halloween,
		Easter,
        Fruits,
        BlobPartyEaster2016,
    }
    public GameSkinType _skintype;
	// Use this for initialization
	void Awake () 
	{
        // If Instance resolves to another object, this one is a duplicate and removes itself.
        if (Instance != this)
        {
            Destroy(gameObject);
            Destroy(this);
            return;
        }
        // DontDestroyOnLoad works only on root objects, so a parented manager is not kept across
        // scene loads.
        if (!transform.parent)
        {
            DontDestroyOnLoad(this);
        }
    }

    public static GameTypeManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance= FindObjectOfType<GameTypeManager>();
            }
            return instance;
        }
    }

    public bool isLinkGame()
	{
		return _type == GameEngineType.Link;
	}
	public bool isMatchGame()
	{
		return _type == GameEngineType.Match;
	}
    public bool IsSlide
    {
        get { return _type == GameEngineType.Slide; }
    }

    public bool IsBlobPartyEaster2016
    {
        // True only for a Match engine with the BlobPartyEaster2016 skin, read through Instance.
        get { return Instance.isMatchGame() && Instance._skintype == GameSkinType.BlobPartyEaster2016; }
    }

}
