/*
 * Runs the tavern's card-draw panel: it sends single or ten-card draw requests paid in gold or
 * diamonds, then animates the cards that come back. Initialize finds every widget by name, builds
 * the reusable big-card prefab and its scale and rotation tweens, and subscribes to messenger
 * events, which Dispose removes again. A GC_CARD_DEAL message enters UpdateAward. From there a
 * single card goes through UpdateOneAward and the card-pack or item effect, and several cards go
 * through the chest effect and then UpdateTenAward, which reveals them in batches. Clicks on
 * EffectClickBox and the card panel move these reveals forward; the isEffectClick and
 * boolOpenEffectOver flags gate those clicks. Free-draw countdowns run through InvokeRepeating,
 * and the cup label counts up in a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Civil.Scene;
using Civil.Data.Card;
using CommonCommand;
using HotelHero.Event;

using Civil.CommonItem;
using HotelHero;

/// <summary>
/// 酒馆-招卡
/// </summary>
public class CardBagPanel : JallavanDialogBase
{

    #region variable

    /// <summary>
    /// Alert texts that the draw handlers show when gold or diamonds run short; all three are
    /// loaded from localization in Initialize.
    /// </summary>
    private string goldTip = string.Empty;
    private string diamondTip = string.Empty;
    private string powerTip = string.Empty;

    #region lable
    private UISprite freeDiamondIcon, freeGoldIcon, consumeDiamondType, consumeGoldType;
    private UISprite spriteAwardCost;
    #endregion

    #region Label
    private UILabel labelOwnGold, labelOwnDiamond, labelDiamondfree, labelGoldfree;
    private UILabel consumeDiamondhint, consumeGoldhint, LabelDiamondCost;
    private UILabel labelBtnAwardAgain, labelAwardCost, labelConvert;
    private UILabel labelButtonAwardBack, labelBuyOne, labelBuyTen, lblAwardTips;
    private UILabel labelGoldBuyOne;
    private UILabel labelCup;
    private UILabel LabelOneGold;
    private UILabel zuanshiLabel;
    private UILabel ExchangeLabel;
    #endregion

    #region UIButton

    private UITexture textureDiamond, textureGold;
    private UIButton buttonGoback, btnBuyTen, btnBuyOne, btnAwardBack, btnAwardAgain, btnExchange, btnGoldBuyOne;

    #endregion


    private GameObject itemDiamond;
    private GameObject itemGold;
    private GameObject rewardGameobject;

    private GameObject prefabAwardItemGo;
    private GameObject goCardParent;
    private GameObject goCardPanel;
    private GameObject goCardOpenEffect;
    private GameObject goRewardEffect;
    private GameObject goCardIdleEffect;
    private GameObject goCardPanelBG;

    /// <summary>
    /// Big-card prefab, instantiated once under goCardPanel and reused for every big-card reveal;
    /// its scale starts at zero, so it stays invisible until tsCardPrefab plays.
    /// </summary>
    private GameObject tempCardPrefabGo;
    private TweenScale tsCardPrefab;
    private TweenRotation trCardPrefab;

    private GameObject transAwardParent;
    private GameObject transTenAward;
    private GameObject transOneaward;
    /// <summary>
    /// The ten slot objects Pos0 to Pos9. Their transforms are also kept in listTransTenAward,
    /// which UpdateTenAward uses as item parents and as start offsets.
    /// </summary>
    private GameObject[] transTenAwardPos;
    private GameObject TenPanel;
    private GameObject OneAwardBackClick;
    private GameObject EffectClickBox;

    private Animator Effect;
    private Animator EffectKahun;
    private Animator EffectBaoxiang;
    /// <summary>
    /// Animator that the click box opens next. The Play...Effect methods set it to Effect,
    /// EffectKahun or EffectBaoxiang, and EffectClick picks its branch by comparing against those
    /// references.
    /// </summary>
    private Animator CurEffect;
    private GameObject Effect_CKwupin;

    private CardBagItem entityOneAwardItem;
    private List<Transform> listTransTenAward;
    /// <summary>
    /// Reveal items of the ten-card grid, created on the first multi-card draw and afterwards reset
    /// rather than rebuilt.
    /// </summary>
    private List<CardBagItem> listEntityTenAwardItems;
    private CardPrefabInfoManager cardPrefabInfoManager;

    /// <summary>
    /// curItem holds the card of the latest single draw. curList holds the whole result of the
    /// latest multi-card draw until the chest is clicked open.
    /// </summary>
    private listAddItemCard curItem;
    private listAddItemCard[] curList;

    /// <summary>
    /// Blocks EffectClick while an open animation waits for its callback, so a second tap cannot
    /// start the reveal twice.
    /// </summary>
    private bool isEffectClick = false;

    /// <summary>
    /// index records the selected tab, 0 for diamond and 1 for gold; cardIndex is the first grid
    /// slot not yet revealed and is reset to 0 by UpdateAward.
    /// </summary>
    private int index = 0;
    private int cardIndex = 0;

    /// <summary>
    /// Type of the latest draw, 1 to 4 as listed in OnClickAwardAgain. The buy handlers set it;
    /// UpdateAward, OnClickAwardAgain and OnClickCardPanel read it to choose costs, texts and
    /// paths.
    /// </summary>
    private byte byteBuyType;
    /// <summary>
    /// Sent with each draw request: 1 when a free draw is used, 0 when the draw is paid.
    /// </summary>
    private byte isFree;
    /// <summary>
    /// Set true by the rotation tween's finish callback in UpdateCard and by OnApplicationFocus;
    /// OnClickCardPanel ignores clicks until it is true, then clears it.
    /// </summary>
    private bool boolOpenEffectOver = false;
    /// <summary>
    /// The multi-card result last passed to UpdateTenAward, kept so that OnClickCardPanel can
    /// continue the reveal from cardIndex.
    /// </summary>
    private object[] arrTempAwardObjs;
    private ShockCamera Shock;

    /// <summary>
    /// Card-bag capacity: OnClickAwardAgain refuses a draw once the player's card list reaches 100.
    /// MAXLEFTFREECOUNT is used only as the maximum shown in the gold free-draw text.
    /// </summary>
    private readonly int MAXCARDBAGCOUNT = 100;
    private readonly int MAXLEFTFREECOUNT = 5;
    private BarWindowModel WaitressTexture;
    private UITexture texture_waitress;

    private GameObject GoldDisplay;
    private GameObject DiamondDisplay;

    /// <summary>
    /// Point the reward items fly in from. UpdateTenAward subtracts each slot position from it, and
    /// UpdateOneAward passes it unchanged.
    /// </summary>
    static private Vector3 vector3StartPos = new Vector3(0, 400, 0);

    private GameObject Mask;


    /// <summary>
    /// Last value shown on labelCup; -1 means none yet, so the first UpdateCup sets the label
    /// without counting up. NumUp also advances it one step at a time.
    /// </summary>
    private int LastCupNum = -1;
    private Coroutine numUpCoroutine;

    #endregion

    #region Method

    /// <summary>
    /// Caches the widgets by object name, sets default texts and the diamond tab, builds the big
    /// card, the display items and the waitress, and wires the click and message handlers.
    /// </summary>
    protected override void Initialize()
    {
        base.Initialize();
        // Background music stops while the panel is open; Dispose starts the current city's music
        // again.
        AudioPlayer.instance.StopBackGround();

        #region assignment UITexture

        textureDiamond = Find("textureDiamond") as UITexture;
        textureGold = Find("textureGold") as UITexture;
        texture_waitress = Find("texture_waitress") as UITexture;

        #endregion

        #region assignment UIButton

        buttonGoback = Find("btnGoback") as UIButton;

        btnBuyTen = Find("btnBuyTen") as UIButton;
        btnBuyOne = Find("btnBuyOne") as UIButton;
        btnAwardBack = Find("btnAwardBack") as UIButton;
        btnAwardAgain = Find("btnAgain") as UIButton;
        btnExchange = (Find("btnExchange") as GameObject).GetComponent<UIButton>();
        btnGoldBuyOne = (Find("btnGoldBuyOne") as GameObject).GetComponent<UIButton>();
        #endregion

        #region assignment UILabel

        freeDiamondIcon = Find("spriteFreeIcon") as UISprite;
        freeGoldIcon = Find("spriteGoldfree") as UISprite;
        consumeDiamondType = Find("spriteConsumeType") as UISprite;

        consumeGoldType = Find("oneAwardCost") as UISprite;
        spriteAwardCost = Find("spriteAwardCost") as UISprite;


        labelOwnGold = Find("lblCurrentGold") as UILabel;
        labelOwnDiamond = Find("lblCurrentDiamond") as UILabel;
        labelDiamondfree = Find("lblDiamondFree") as UILabel;
        labelGoldfree = Find("lblgoldFree") as UILabel;
        consumeDiamondhint = Find("lblCostDiamond") as UILabel;
        consumeGoldhint = Find("lblCostGold") as UILabel;
        LabelDiamondCost = Find("lblDiamondNum") as UILabel;
        labelBtnAwardAgain = Find("lblAgain") as UILabel;
        labelAwardCost = Find("lblAgainCost") as UILabel;
        labelConvert = Find("lblConvert") as UILabel;
        labelButtonAwardBack = Find("lblBack") as UILabel;
        labelBuyOne = Find("lblBuyOne") as UILabel;
        labelBuyTen = Find("lblBuyTen") as UILabel;
        lblAwardTips = Find("labelAwardTips") as UILabel;
        labelGoldBuyOne = Find("lblGoldBuyOne") as UILabel;
        labelCup = Find("labelCup") as UILabel;
        LabelOneGold = Find("LabelOneGold") as UILabel;
        zuanshiLabel = Find("zuanshiLabel") as UILabel;
        zuanshiLabel.text = LS.Str("Bar_004");
        ExchangeLabel = Find("ExchangeLabel") as UILabel;
        ExchangeLabel.text = LS.Str("Bar_003");
        // Animators for the card-pack, card-soul and chest effects; CurEffect is later compared
        // against these exact references.
        Effect = (Find("Effect_CKkabao") as GameObject).GetComponent<Animator>(); 
        EffectKahun = (Find("Effect_CKkahun") as GameObject).GetComponent<Animator>(); 
        
        EffectBaoxiang = (Find("Effect_Dabaoxiang") as GameObject).GetComponent<Animator>(); 
        Effect_CKwupin = Find("Effect_CKwupin") as GameObject;
        #endregion

        #region assignment gameobject

        itemDiamond = Find("diamondObj")as GameObject;
        itemGold = Find("goldObj")as GameObject;
        rewardGameobject = Find("awardObj") as GameObject;


        prefabAwardItemGo = Find("awardItemPrefab") as GameObject;
        goCardParent = Find("textrueBgObj") as GameObject;
        goCardPanel = Find("panelCardObj") as GameObject;

        goCardPanelBG = Find("spriteOnClickObj") as GameObject;

        transAwardParent = Find("panelAwardObj") as GameObject;
        transTenAward = Find("tenAwardObj") as GameObject;
        transOneaward = Find("oneAwardObj") as GameObject;
        TenPanel = Find("Ten") as GameObject;
        OneAwardBackClick = Find("OneAwardBackClick") as GameObject;
        EffectClickBox = Find("EffectClickBox") as GameObject;
        GoldDisplay = Find("GoldDisplay") as GameObject;
        DiamondDisplay = Find("DiamondDisplay") as GameObject;

        Mask = Find("Mask") as GameObject;
        Shock = Find("Shock") as ShockCamera;

        // The slot list is created only when missing, and the loop adds ten transforms to it, one
        // for each Pos object.
        if (listTransTenAward == null)
        {
            listTransTenAward = new List<Transform>();
        }
        transTenAwardPos = new GameObject[10];
        for (int i = 0; i < transTenAwardPos.Length; i++)
        {
            transTenAwardPos[i] = Find("Pos" + i) as GameObject;
            listTransTenAward.Add(transTenAwardPos[i].transform);
        }




        tempCardPrefabGo = ResourceLoader.Instantiate("Prefabs/Card/CardPrefab", goCardPanel);
        cardPrefabInfoManager = NGUITools.AddMissingComponent<CardPrefabInfoManager>(tempCardPrefabGo);
        cardPrefabInfoManager.transform.localScale = Vector3.zero;

        // Rotation runs from 720 degrees on z down to zero and scale from zero to one. Both take
        // 0.3 s after a 0.7 s delay, so the big card spins twice while it grows. Both tweens stay
        // disabled until UpdateCard resets and plays them.
        trCardPrefab = NGUITools.AddMissingComponent<TweenRotation>(cardPrefabInfoManager.gameObject);
        trCardPrefab.enabled = false;
        trCardPrefab.from = new Vector3(0, 0, 720);
        trCardPrefab.to = Vector3.zero;
        trCardPrefab.duration = .3f;
        trCardPrefab.delay = .7f;
        tsCardPrefab = NGUITools.AddMissingComponent<TweenScale>(cardPrefabInfoManager.gameObject);
        tsCardPrefab.enabled = false;
        tsCardPrefab.from = Vector3.zero;
        tsCardPrefab.to = Vector3.one;
        tsCardPrefab.duration = .3f;
        tsCardPrefab.delay = .7f;

        #endregion

        goldTip = LS.Str("file_cs_NewCardBagModule_0");
        diamondTip = LS.Str("file_cs_NewCardBagModule_1");
        powerTip = LS.Str("file_cs_NewCardBagModule_2");

        labelButtonAwardBack.text = LS.Str("gang_certain");
        labelGoldBuyOne.text = LS.Str("newcard_extractone");
        labelBuyOne.text = LS.Str("newcard_extractone");
        labelBuyTen.text = LS.Str("newcard_extractten");

        // Starts on the diamond tab, matching the state OnClickItem sets for Texture01: gold
        // greyed out and the diamond item enlarged by 1.1.
        textureGold.color = Color.gray;
        textureDiamond.color = Color.white;
        itemGold.transform.localScale = Vector3.one;
        itemDiamond.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);

        goCardPanel.gameObject.SetActive(false);
        freeDiamondIcon.gameObject.SetActive(false);
        freeGoldIcon.gameObject.SetActive(false);
        LabelDiamondCost.gameObject.SetActive(true);
        consumeGoldhint.gameObject.SetActive(false);

        ShowWaitress();
        // Common values 801 and 802 are parsed as item model ids; int.Parse throws if either value
        // is not a plain integer.
        ShowDisplayItem(GoldDisplay, int.Parse(GlobalData.CommonValue.GetValue(801)));
        ShowDisplayItem(DiamondDisplay, int.Parse(GlobalData.CommonValue.GetValue(802)));

        UIEventListener.Get(buttonGoback.gameObject).onClick += OnClickGoback;
        UIEventListener.Get(btnAwardBack.gameObject).onClick += OnClickAwardBack;
        UIEventListener.Get(btnAwardAgain.gameObject).onClick += OnClickAwardAgain;
        UIEventListener.Get(EffectClickBox.gameObject).onClick += EffectClick;
        UIEventListener.Get(btnExchange.gameObject).onClick += OnClickButtonExchange;

        UIEventListener.Get(btnGoldBuyOne.gameObject).onClick += OnClickGoldButtonOne;
        UIEventListener.Get(btnBuyTen.gameObject).onClick += OnClickButtonTen;
        UIEventListener.Get(btnBuyOne.gameObject).onClick += OnClickButtonOne;
        UIEventListener.Get(textureDiamond.gameObject).onClick += OnClickItem;
        UIEventListener.Get(textureGold.gameObject).onClick += OnClickItem;
        UIEventListener.Get(goCardPanelBG).onClick += OnClickCardPanel;
        // Mask and OneAwardBackClick share OnClickAwardBack with btnAwardBack, so a click on any
        // of them closes the award view.
        UIEventListener.Get(OneAwardBackClick).onClick += OnClickAwardBack;
        UIEventListener.Get(Mask).onClick += OnClickAwardBack;



        // Each listener added here is removed in Dispose with the same event name and handler.
        Messenger.AddListener(CardSystemEvent.GC_CARD_FREE_DEAL.ToString(), GC_CARD_FREE_DEAL);
        Messenger.AddListener<C2020_GC_PUB_DRINK>(CardSystemEvent.GC_CARD_DEAL.ToString(), UpdateAward);
        Messenger.AddListener(CardSystemEvent.AWAD_CARD_TIPS.ToString(), new Callback1(UpdateCard));
        Messenger.AddListener(CardSystemEvent.BUTTON_ENABLE.ToString(), EnableButton);

        Messenger.AddListener(ConquestEvent.ConquestInfoChange.ToString(), UpdateGoldDiamond);
        Messenger.AddListener(CardSystemEvent.ChangeCard.ToString(), UpdateGoldDiamond);


        // UpdateCup receives the cup count through the player data event; Dispose unsubscribes it.
        GlobalData.PlayerVo.UpdateCupEvent += UpdateCup;

    }

    /// <summary>
    /// Builds a static item display inside go. It adds a common item and destroys that item's
    /// collider and scale tween, so it no longer reacts to clicks. It then sets the quality frame
    /// and icon sprite from the item data. The model id must exist in the item data, since item is
    /// used without a null check.
    /// </summary>
    private void ShowDisplayItem(GameObject go, int modelId)
    {
        ItemVo item = GlobalData.ItemDataMng.GetItemData(modelId);
        GameObject itemGo = CivilCommonItem.AddCommonItem(go, new Vector2(0, 0));
        Destroy(itemGo.GetComponent<BoxCollider>());
        Destroy(itemGo.GetComponent<TweenScale>());
        var sprite = itemGo.transform.Find("Sprite_Quality").GetComponent<UISprite>();
        sprite.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType((byte)item.quality, item.type);

        var icon = itemGo.transform.Find("Sprite_Icon").GetComponent<UISprite>();
        SpriteProxy.SetSpriteProxy(icon, item.atlasType);
        icon.spriteName = item.icon.ToString();

        // The sound plays on each call, so Initialize triggers it twice.
        AudioManager.Play(AudioEnum.Pub_10117);
    }

    protected override void Dispose()
    {
        // Stops pending EffectEnd callbacks, the waitress polling and the cup count-up before the
        // panel goes away.
        StopAllCoroutines();

        // Restores the current city's background music when the city table has an entry for that
        // city.
        var cityVo = (CityData)DATA.GetItemInFileById("city", GlobalData.CitySystemVo.CurrentCity);
        if (cityVo != null)
        {
            AudioPlayer.instance.PlayBackgroundMusic(cityVo.city_background_audio.ToString());
        }

        base.Dispose();
        Messenger.RemoveListener(CardSystemEvent.GC_CARD_FREE_DEAL.ToString(), GC_CARD_FREE_DEAL);
        Messenger.RemoveListener<C2020_GC_PUB_DRINK>(CardSystemEvent.GC_CARD_DEAL.ToString(), UpdateAward);
        Messenger.RemoveListener(CardSystemEvent.AWAD_CARD_TIPS.ToString(), new Callback1(UpdateCard));
        Messenger.RemoveListener(CardSystemEvent.BUTTON_ENABLE.ToString(), EnableButton);

        Messenger.RemoveListener(ConquestEvent.ConquestInfoChange.ToString(), UpdateGoldDiamond);
        Messenger.RemoveListener(CardSystemEvent.ChangeCard.ToString(), UpdateGoldDiamond);
        GlobalData.PlayerVo.UpdateCupEvent -= UpdateCup;
        // Frees the waitress render model that ShowWaitress created.
        WindowModelManager.GetInstance().RemoveModel(WaitressTexture);
    }

    private void ShowWaitress()
    {
        // Renders a 3D model into texture_waitress through WindowModelManager. Rendering is
        // stopped while the camera size and position, texture size and model path are set, then
        // started again.
        WaitressTexture = WindowModelManager.GetInstance().AddModel<BarWindowModel>(texture_waitress,512,512 ,2);
        
        WindowModelManager.GetInstance().StopRenderer(WaitressTexture);
        Camera waitressCamera = WaitressTexture.GetComponentInChildren<Camera>();
       

        texture_waitress.transform.localPosition = new Vector3(-316,130,0);
        waitressCamera.orthographicSize = 0.5f;
        waitressCamera.transform.localPosition = new Vector3(0, 0.37f, 0);
        WaitressTexture.SetTextureSize(400);

        WaitressTexture.SetReplaceModelPath("Models/General/" + 800001);
        WindowModelManager.GetInstance().StartRenderer(WaitressTexture);
        StartCoroutine(PlayWaitress());
    }

    /// <summary>
    /// Waits one frame. If the model's animator does not exist yet, it starts a fresh copy of
    /// itself and ends, so it checks once per frame until the animator appears and then plays the
    /// Idea2 state.
    /// </summary>
    private IEnumerator PlayWaitress()
    {
        yield return null;
        if (WaitressTexture.animator ==null)
        {
            StartCoroutine(PlayWaitress());
            yield break;
        }

        WaitressTexture.Play(BarModelState.Idea2);
    }

    /// <summary>
    /// Switches the cost display between the diamond tab (object named Texture01) and the gold tab
    /// (Texture02); any other name is ignored. It changes only tints, scales, cost sprites and
    /// texts; the buy buttons do not read index.
    /// </summary>
    void OnClickItem(GameObject go)
    {
        switch (go.name)
        {
            case "Texture01":
                AudioManager.Play(AudioEnum.Audio_Label_Switching);
                index = 0;
                textureGold.color = Color.gray;
                textureDiamond.color = Color.white;
                itemDiamond.transform.localScale = new Vector3(1.1f, 1.1f, 1f);
                itemGold.transform.localScale = Vector3.one;
                consumeGoldType.spriteName = "icon-diamond";
                consumeDiamondType.spriteName = "icon-diamond";
                consumeDiamondhint.text = "2800";
                LabelDiamondCost.gameObject.SetActive(true);

                consumeGoldhint.gameObject.SetActive(false);
                break;
            case "Texture02":
                AudioManager.Play(AudioEnum.Audio_Label_Switching);
                index = 1;
                textureGold.color = Color.white;
                textureDiamond.color = Color.gray;
                itemDiamond.transform.localScale = Vector3.one;
                itemGold.transform.localScale = new Vector3(1.1f, 1.1f, 1f);
                consumeGoldType.spriteName = "icon-gold coin";
                consumeDiamondType.spriteName = "icon-gold coin";
                consumeDiamondhint.text = "90000";
                LabelDiamondCost.gameObject.SetActive(false);

                consumeGoldhint.gameObject.SetActive(true);
                break;
            default:
                break;
        }
    }

    protected override void Show()
    {
        base.Show();
        AudioManager.Play(AudioEnum.Audio_First_Window);
        // Requests the free-draw state; the GC_CARD_FREE_DEAL listener then refreshes both
        // free-draw labels and their countdowns.
        CardModel.Instance.CG_CARD_FREE_DEAL();
        UpdateGoldDiamond();
    }

    private void OnClickGoback(GameObject go)
    {
        Close();
    }

    /// <summary>
    /// Single gold draw, type 2. The Mask is hidden before the 0.8 s click throttle, so even a
    /// rejected click hides it. The draw is free when a free count remains and GoldTime has run
    /// out. Otherwise it needs at least 10000 gold; with less, an alert offers a button that
    /// broadcasts the item resource tip.
    /// </summary>
    private void OnClickGoldButtonOne(GameObject _ob)
    {
        Mask.gameObject.SetActive(false);
        if (!SingletonMono<GameBehaviourUtils>.Instance.CheckBtnIsClick(.8f)) return;
        byteBuyType = 2;
        // Closes any open award view and resets its items before the new request is sent.
        OnClickAwardBack();
        if (GlobalData.PlayerVo.GoldCount > 0 && GlobalData.PlayerVo.GoldTime <= 0)
        {
            isFree = 1;
            CardModel.Instance.CG_CARD_DEAL(byteBuyType, isFree);
        }
        else
        {
            if (GlobalData.PlayerVo.gold < 10000)
            {
                ApplicationGlobal.alert.Alert.ShowTwoButtonWin(goldTip, () =>
                {
                    Messenger.Broadcast(ResourceTipEvent.Item.ToString());
                }, () =>
                {

                });
            }
            else
            {
                isFree = 0;
                CardModel.Instance.CG_CARD_DEAL(byteBuyType, isFree);
            }
        }
    }

    /// <summary>
    /// Single diamond draw, type 1. It follows the gold flow but uses DiamondCount, DiamondTime and
    /// a 300-diamond cost; the alert's second button does nothing.
    /// </summary>
    private void OnClickButtonOne(GameObject go)
    {
        Mask.gameObject.SetActive(false);
        if (!SingletonMono<GameBehaviourUtils>.Instance.CheckBtnIsClick(.8f)) return;
        OnClickAwardBack();
        byteBuyType = 1;
        if (GlobalData.PlayerVo.DiamondCount > 0 && GlobalData.PlayerVo.DiamondTime <= 0)
        {
            isFree = 1;
            CardModel.Instance.CG_CARD_DEAL(byteBuyType, isFree);
        }
        else
        {
            if (GlobalData.PlayerVo.diamond < 300)
            {
                ApplicationGlobal.alert.Alert.ShowTwoButtonWin(diamondTip, () =>
                {
                    Messenger.Broadcast(ResourceTipEvent.Domonds.ToString());
                }, () =>
                {

                });
            }
            else
            {
                isFree = 0;
                CardModel.Instance.CG_CARD_DEAL(byteBuyType, isFree);
            }
        }
    }

    /// <summary>
    /// Ten-card diamond draw, type 3. It has no free path and needs at least 2800 diamonds.
    /// </summary>
    private void OnClickButtonTen(GameObject go)
    {

        Mask.gameObject.SetActive(false);
        if (!SingletonMono<GameBehaviourUtils>.Instance.CheckBtnIsClick(.8f)) return;
        byteBuyType = 3;
        OnClickAwardBack();

        if (GlobalData.PlayerVo.diamond < 2800)
        {
            ApplicationGlobal.alert.Alert.ShowTwoButtonWin(diamondTip, () =>
            {
                Messenger.Broadcast(ResourceTipEvent.Domonds.ToString());
            }, () =>
            {

            });
        }
        else
        {
            isFree = 0;
            CardModel.Instance.CG_CARD_DEAL(byteBuyType, isFree);
        }

    }

    private void OnClickButtonExchange(GameObject _ob)
    {
        // Opens the exchange window, passing this panel as its opener.
        WindowStack.Instance.OpenWindow(WindowResId.GoldsteinExchangePanel, this, false);
    }

    /// <summary>
    /// Both overloads do the same thing: hide the award view, destroy the reward effect and reset
    /// every award item. Click handlers use this one; the parameterless one is called directly
    /// before each draw.
    /// </summary>
    private void OnClickAwardBack(GameObject go)
    {
        transAwardParent.gameObject.SetActive(false);
        CloseRewardEffect();
        ResetAwards();
    }

    private void OnClickAwardBack()
    {
        transAwardParent.gameObject.SetActive(false);
        CloseRewardEffect();
        ResetAwards();
    }

    /// <summary>
    /// Draws again with the type of the last draw. The buttons are disabled first. Once the request
    /// is sent they stay disabled until EnableButton runs later, from a reveal invoke or the
    /// BUTTON_ENABLE message.
    /// </summary>
    private void OnClickAwardAgain(GameObject go)
    {
        if (!SingletonMono<GameBehaviourUtils>.Instance.CheckBtnIsClick(.8f)) return;
        DisableButton();
        // Repeats the last draw type: 1 is a single diamond draw (300), 2 a single gold draw
        // (10000), 3 a ten diamond draw (2800) and 4 a ten gold draw (90000). Each is blocked once
        // the bag holds MAXCARDBAGCOUNT cards or more. When the bag is full and in the alert
        // callbacks, the buttons are enabled again either way.
        switch (byteBuyType)
        {
            case 1:
                if (GlobalData.PlayerVo.GetCardsList().Count >= MAXCARDBAGCOUNT)
                {
                    ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_NewCardBagModule_3"));
                    EnableButton();
                    return;
                }
                if (GlobalData.PlayerVo.diamond < 300)
                {
                    AudioManager.Play(AudioEnum.Audio_Tips_Window);
                    ApplicationGlobal.alert.Alert.ShowTwoButtonWin(diamondTip, () =>
                    {
                        EnableButton();
                        Messenger.Broadcast(ResourceTipEvent.Domonds.ToString());
                    }, () =>
                    {
                        EnableButton();
                    });
                    return;
                }
                break;
            case 2:
                if (GlobalData.PlayerVo.GetCardsList().Count >= MAXCARDBAGCOUNT)
                {
                    ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_NewCardBagModule_3"));
                    EnableButton();
                    return;
                }
                if (GlobalData.PlayerVo.gold < 10000)
                {
                    AudioManager.Play(AudioEnum.Audio_Tips_Window);
                    ApplicationGlobal.alert.Alert.ShowTwoButtonWin(goldTip, () =>
                    {
                        EnableButton();
                        Messenger.Broadcast(ResourceTipEvent.Item.ToString());
                    }, () =>
                    {
                        EnableButton();
                    });
                    return;
                }
                break;
            case 3:
                // Same limit as the >= test in the single cases: with 99 cards the draw goes
                // ahead, with 100 it is refused.
                if (GlobalData.PlayerVo.GetCardsList().Count > MAXCARDBAGCOUNT - 1)
                {
                    AudioManager.Play(AudioEnum.Audio_Warn_Tips);
                    ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_NewCardBagModule_3"));
                    EnableButton();
                    return;
                }
                if (GlobalData.PlayerVo.diamond < 2800)
                {
                    AudioManager.Play(AudioEnum.Audio_Tips_Window);
                    ApplicationGlobal.alert.Alert.ShowTwoButtonWin(diamondTip, () =>
                    {
                        EnableButton();
                        Messenger.Broadcast(ResourceTipEvent.Domonds.ToString());
                    }, () =>
                    {
                        EnableButton();
                    });
                    return;
                }
                break;
            case 4:
                if (GlobalData.PlayerVo.GetCardsList().Count > MAXCARDBAGCOUNT - 1)
                {
                    ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_NewCardBagModule_3"));
                    EnableButton();
                    return;
                }
                if (GlobalData.PlayerVo.gold < 90000)
                {
                    AudioManager.Play(AudioEnum.Audio_Tips_Window);
                    ApplicationGlobal.alert.Alert.ShowTwoButtonWin(goldTip, () =>
                    {
                        EnableButton();
                        Messenger.Broadcast(ResourceTipEvent.Item.ToString());
                    }, () =>
                    {
                        EnableButton();
                    });
                    return;
                }
                break;
        }
        // A repeated draw is always sent as paid, even when a free draw would be available.
        isFree = 0;
        CardModel.Instance.CG_CARD_DEAL(byteBuyType, isFree);
        // Award items are reset right after the request, before the reply arrives.
        ResetAwards();
    }

    /// <summary>
    /// Closes the big card once its reveal has finished. For a ten draw (type 3 or 4) it first
    /// continues the grid reveal while unrevealed slots remain. For example, with ten results and
    /// cardIndex 4, UpdateTenAward reveals from slot 4 up to the next card of type 1 or 2.
    /// </summary>
    private void OnClickCardPanel(GameObject go)
    {

        if (!boolOpenEffectOver) return;
        boolOpenEffectOver = false;
        if (byteBuyType == 3 || byteBuyType == 4)
        {
            if (cardIndex < arrTempAwardObjs.Length)
            {
                UpdateTenAward(arrTempAwardObjs);
            }
        }

        // The card is hidden by zero scale rather than deactivated, which is the start state the
        // next scale tween expects.
        cardPrefabInfoManager.transform.localScale = Vector3.zero;
        goCardPanel.gameObject.SetActive(false);
        CloseCardEffect();
        CloseCardIdleEffect();
    }

    /// <summary>
    /// Handler for the free-draw state message; it redraws the gold side and the diamond side.
    /// </summary>
    private void GC_CARD_FREE_DEAL()
    {
        UpdateLeft();
        UpdateRight();
    }



    /// <summary>
    /// Gold side of the free-draw display. With GoldTime at or below zero and a free count left, it
    /// shows the remaining count out of MAXLEFTFREECOUNT and the free text. With no count left, it
    /// shows the used-up text and the 10000 cost. Otherwise it starts the one-second countdown and
    /// shows the remaining time.
    /// </summary>
    private void UpdateLeft()
    {
        string _hour = string.Empty;
        LabelOneGold.text = "10000";
        if (GlobalData.PlayerVo.GoldTime <= 0 && GlobalData.PlayerVo.GoldCount > 0)
        {
            _hour = string.Format(LS.Str("file_cs_NewCardBagModule_7"), GlobalData.PlayerVo.GoldCount, MAXLEFTFREECOUNT);
            LabelOneGold.text = LS.Str("file_cs_NewCardBagModule_8");

        }
        else if (GlobalData.PlayerVo.GoldCount <= 0)
        {
            _hour = LS.Str("file_cs_NewCardBagModule_10");
            LabelOneGold.text = "10000";

        }
        else
        {
            // The IsInvoking check stops a second repeating invoke from starting, which would make
            // the timer drop twice per second.
            if (!IsInvoking("LeftCoolTime")) InvokeRepeating("LeftCoolTime", 1, 1);
            _hour = Util.Instance.GetTime((int)GlobalData.PlayerVo.GoldTime) + LS.Str("file_cs_NewCardBagModule_11");

        }
        labelGoldfree.text = _hour;
    }

    /// <summary>
    /// Runs once a second: it subtracts 1000 from GoldTime and redraws the time. When the time
    /// reaches zero or no count remains, it cancels itself and lets UpdateLeft choose the final
    /// text. For example, GoldTime 2500 becomes 1500, then 500, then -500, which ends the countdown
    /// on the third tick.
    /// </summary>
    private void LeftCoolTime()
    {
        GlobalData.PlayerVo.GoldTime -= 1000;
        labelGoldfree.text = Util.Instance.GetTime((int)GlobalData.PlayerVo.GoldTime) + LS.Str("file_cs_NewCardBagModule_11");
        

        if (GlobalData.PlayerVo.GoldTime <= 0 || GlobalData.PlayerVo.GoldCount <= 0)
        {
            if (IsInvoking("LeftCoolTime")) CancelInvoke("LeftCoolTime");
            UpdateLeft();
        }
    }

    private void UpdateRight()
    {
        int maxFreeCount = 1;
        string _hour = string.Empty;
        LabelDiamondCost.text = "300";
        // The diamond side allows at most 1 free draw (maxFreeCount). Unlike the gold side, the
        // countdown also runs when the count is zero, until the cooldown ends.
        if (GlobalData.PlayerVo.DiamondTime <= 0 && GlobalData.PlayerVo.DiamondCount > 0)
        {
            _hour = string.Format(LS.Str("file_cs_NewCardBagModule_7"), GlobalData.PlayerVo.DiamondCount, maxFreeCount);
            LabelDiamondCost.text = LS.Str("file_cs_NewCardBagModule_8");
        }
        else if (GlobalData.PlayerVo.DiamondCount <= 0)
        {
            // With no count left, the countdown starts only while DiamondTime is still positive;
            // at zero the label shows the time text without a running timer.
            if (!IsInvoking("RightCoolTime") && GlobalData.PlayerVo.DiamondTime > 0) InvokeRepeating("RightCoolTime", 1, 1);
            _hour = Util.Instance.GetTime((int)GlobalData.PlayerVo.DiamondTime) + LS.Str("file_cs_NewCardBagModule_11");
            
        }
        else
        {
            if (!IsInvoking("RightCoolTime")) InvokeRepeating("RightCoolTime", 1, 1);
            _hour = Util.Instance.GetTime((int)GlobalData.PlayerVo.DiamondTime) + LS.Str("file_cs_NewCardBagModule_11");
            
        }
        labelDiamondfree.text = _hour;
    }

    /// <summary>
    /// Diamond counterpart of LeftCoolTime, with the same 1000-per-second step and the same stop
    /// rule; UpdateRight then draws the final state.
    /// </summary>
    private void RightCoolTime()
    {
        GlobalData.PlayerVo.DiamondTime -= 1000;
        labelDiamondfree.text = Util.Instance.GetTime((int)GlobalData.PlayerVo.DiamondTime) + LS.Str("file_cs_NewCardBagModule_11");
        if (GlobalData.PlayerVo.DiamondCount <= 0 || GlobalData.PlayerVo.DiamondTime <= 0)
        {
            if (IsInvoking("RightCoolTime")) CancelInvoke("RightCoolTime");
            UpdateRight();
        }
    }

    /// <summary>
    /// Entry point for a draw result. It plays the waitress reaction, disables the buttons,
    /// refreshes the currencies and fills the tip, the again-button text and the again-cost for
    /// byteBuyType. It then shows the award view with the reward effect. More than one card goes to
    /// the chest path and a single card goes to UpdateOneAward; the list must hold at least one
    /// card, since UpdateOneAward reads its first entry.
    /// </summary>
    private void UpdateAward(C2020_GC_PUB_DRINK data)
    {

        WaitressTexture.Play(BarModelState.Idea3);

        // cardIndex restarts at 0 so that the grid reveal begins with the first slot.
        cardIndex = 0;
        DisableButton();
        UpdateGoldDiamond();
        int cardCount = data.cardAddList.Length;
        Debug.LogError("卡牌数量========  " + cardCount);
        if (byteBuyType == 1)
        {
            lblAwardTips.text = string.Format(LS.Str("card_buy_ten_tips"), cardCount);
            labelBtnAwardAgain.text = LS.Str("file_cs_NewCardBagModule_20");
            labelAwardCost.text = "300";
            spriteAwardCost.spriteName = "icon-diamond";
        }
        else if (byteBuyType == 2)
        {
            lblAwardTips.text = string.Format(LS.Str("card_buy_one_tips"), cardCount);
            labelBtnAwardAgain.text = LS.Str("file_cs_NewCardBagModule_20");
            labelAwardCost.text = "10000";
            spriteAwardCost.spriteName = "icon-gold coin";
        }
        else if (byteBuyType == 3)
        {
            lblAwardTips.text = string.Format(LS.Str("card_buy_ten_tips"), cardCount);
            labelBtnAwardAgain.text = LS.Str("file_cs_NewCardBagModule_24");
            labelAwardCost.text = "2800";
            spriteAwardCost.spriteName = "icon-diamond";
        }
        else if (byteBuyType == 4)
        {
            lblAwardTips.text = string.Format(LS.Str("card_buy_one_tips"), cardCount);
            labelBtnAwardAgain.text = LS.Str("file_cs_NewCardBagModule_24");
            labelAwardCost.text = "90000";
            spriteAwardCost.spriteName = "icon-gold coin";
        }

        // The effect coroutine waits 0.1 s, so the award view is already active by the time the
        // effect object is shown.
        StartCoroutine(PlayRewardEffect());
        transAwardParent.gameObject.SetActive(true);
        listAddItemCard[] objArray = data.cardAddList;
        if (objArray.Length > 1)
        {
            // The result is kept in curList until the chest is clicked; TenPanel stays hidden
            // until UpdateTenAward shows it.
            curList = objArray;
            TenPanel.SetActive(false);
            PlayDaBaoXiangEffect();
        }
        else
        {
            UpdateOneAward(objArray);
        }
    }

    /// <summary>
    /// Fills the ten-card grid. Slot items are built only when Pos0 has no child yet, one per
    /// result entry and each at zero scale. Later calls reuse them, so a later result must not hold
    /// more entries than the first one created.
    /// </summary>
    private void UpdateTenAward(object[] data)
    {
        transOneaward.SetActive(false);
        TenPanel.SetActive(true);
        arrTempAwardObjs = data;
        int dataLength = data.Length;

        if (listEntityTenAwardItems == null)
        {
            listEntityTenAwardItems = new List<CardBagItem>();
        }


        if (transTenAwardPos[0].transform.childCount < 1)
        {
            for (int i = 0; i < dataLength; i++)
            {
                GameObject go = NGUITools.AddChild(listTransTenAward[i].gameObject, prefabAwardItemGo);
                go.gameObject.SetActive(true);
                go.name = i.ToString();
                go.transform.localScale = Vector3.zero;
                CardBagItem entity = SingletonMono<ScriptManager>.Instance.WrapperScriptBehaviour<CardBagItem>(go);
                entity.Initialize();
                listEntityTenAwardItems.Add(entity);
            }
        }

        // Reveals cards from cardIndex onward, each delayed 0.3 s more than the one before and
        // flying in from vector3StartPos. The run stops right after a card of type 1 or 2, and
        // cardIndex is moved past it. Example: cardIndex 0 with the first such card at slot 3
        // reveals slots 0 to 3, and the next call starts at 4.
        for (int i = cardIndex; i < dataLength; i++)
        {
            listAddItemCard objTemp = (listAddItemCard)data[i];
            listEntityTenAwardItems[i].UpdataInfo(data[i]);
            listEntityTenAwardItems[i].convertNum = objTemp.convertNum;
            bool _new = objTemp._new == 1;
            // Each item starts at vector3StartPos minus its slot position and waits 0.3 s for each
            // slot it lies past cardIndex. A slot at (-200,100,0) three places after cardIndex
            // starts at (200,300,0) after 0.9 s.
            listEntityTenAwardItems[i].PlayInfo(vector3StartPos - listTransTenAward[i].transform.localPosition, (i - cardIndex) * .3f, _new, true);
            if (objTemp.type == 1 || objTemp.type == 2)
            {
                if (cardIndex < dataLength)
                {
                    cardIndex = i + 1;
                }
                break;

            }

        }
    }

    /// <summary>
    /// Shows a single-card result. The one item is created under transOneaward on first use and
    /// kept hidden. If UpdataInfo returns 1, the card-pack effect waits for a click. Any other
    /// value shows the item at once, restarts the Effect_CKwupin object after 0.1 s and shows the
    /// Mask after 0.5 s.
    /// </summary>
    private void UpdateOneAward(object[] data)
    {
        transOneaward.SetActive(true);
        TenPanel.SetActive(false);

        curItem = (listAddItemCard)data[0];

        if (transOneaward.transform.childCount < 1)
        {
            GameObject go = NGUITools.AddChild(transOneaward.gameObject, prefabAwardItemGo);
            go.gameObject.SetActive(true);
            go.name = "0";
            entityOneAwardItem = SingletonMono<ScriptManager>.Instance.WrapperScriptBehaviour<CardBagItem>(go);
            entityOneAwardItem.Initialize();
            entityOneAwardItem.gameObject.SetActive(false);
        }

        if (entityOneAwardItem.UpdataInfo(data[0]) == 1)
        {

            PlayCardDropEffect();
        }
        else
        {
            EndOfEffect(vector3StartPos);
            StartCoroutine(EffectEnd(0.1f, () =>
            {
                // Turning the object off and on again re-runs its enable, so the effect restarts
                // on every draw.
                Effect_CKwupin.gameObject.SetActive(false);
                Effect_CKwupin.gameObject.SetActive(true);

            }));
            StartCoroutine(EffectEnd(0.5f, () =>
            {
                Mask.gameObject.SetActive(true);
            }));
        }
    }

    /// <summary>
    /// Chest effect for multi-card draws. After 0.25 s it arms the click box with EffectBaoxiang
    /// and shakes the screen at three times the normal strength.
    /// </summary>
    private void PlayDaBaoXiangEffect()
    {
        AudioManager.Play(AudioEnum.Pub_10118);
        AudioManager.Play(AudioEnum.Pub_10115);
        EffectBaoxiang.gameObject.SetActive(true);
        EffectBaoxiang.Play("Effect_CKbox");
        StartCoroutine(EffectEnd(.25f, () =>
       {
           CurEffect = EffectBaoxiang;
           EffectClickBox.SetActive(true);
           ShockScreen(3f);
       }));
    }
    /// <summary>
    /// Card-pack effect for a single card whose UpdataInfo returned 1. It uses the same 0.25 s
    /// timing as the chest, with a normal-strength shake.
    /// </summary>
    private void PlayCardDropEffect()
    {
        AudioManager.Play(AudioEnum.Pub_10118);
        AudioManager.Play(AudioEnum.Pub_10115);
        Effect.gameObject.SetActive(true);
        Effect.Play("Effect_CKkabao");
        StartCoroutine(EffectEnd(.25f, () =>
        {
            CurEffect = Effect;
            EffectClickBox.SetActive(true);
            ShockScreen();
        }));
    }

    /// <summary>
    /// Card-soul effect: after 0.25 s it arms the click box with EffectKahun, with no screen shake.
    /// </summary>
    private void PlayCardSoulEffect()
    {
        EffectKahun.gameObject.SetActive(true);
        EffectKahun.Play("Effect_CKkadai");
        StartCoroutine(EffectEnd(.25f, () =>
        {
            CurEffect = EffectKahun;
            EffectClickBox.SetActive(true);
        }));
    }

    /// <summary>
    /// Shows the single award item and plays it from v with no delay, then clears the player's mail
    /// card list. It schedules EnableButton in 0.4 s, cancelling any pending one first so that only
    /// one is queued.
    /// </summary>
    private void EndOfEffect(Vector3 v)
    {
        entityOneAwardItem.gameObject.SetActive(true);

        entityOneAwardItem.PlayInfo(v, 0, curItem._new != 0, false);
        GlobalData.PlayerVo.ClearMailCardVoList();

        if (IsInvoking("EnableButton")) CancelInvoke("EnableButton");
        Invoke("EnableButton", .4f);
    }

    /// <summary>
    /// Calls callback after length seconds of scaled game time; StopAllCoroutines in Dispose drops
    /// any call still pending.
    /// </summary>
    private IEnumerator EffectEnd(float length, Callback callback)
    {
        yield return new WaitForSeconds(length);
        callback();
    }

    /// <summary>
    /// Opens whichever effect CurEffect holds. Each branch plays its open state and waits that
    /// state's length plus a margin of 2, 0.5 or 2.2 s before the reveal. The card pack leads to
    /// OpenCard, the card soul to OpenCardSoul, and anything else (the chest) to the grid. Each
    /// callback also sends the chat notice, hides the click box and clears isEffectClick.
    /// </summary>
    private void EffectClick(GameObject go)
    {
        if (isEffectClick) return;
        isEffectClick = true;
        
        AudioManager.Play(AudioEnum.Pub_10116);


        if (CurEffect == Effect)
        {
            CurEffect.Play("Effect_CKkabaoopen");
            StartCoroutine(EffectEnd( CurEffect.GetCurrentAnimatorStateInfo(0).length+2, () =>
            {
                OpenCard();

                ChatModel.Instance.CG_CHAT_FIRE_NOTICE();
                EffectClickBox.SetActive(false);
                isEffectClick = false;
            }));
        }
        else if (CurEffect == EffectKahun)
        {
            CurEffect.Play("Effect_CKkadaiopen");
            StartCoroutine(EffectEnd(CurEffect.GetCurrentAnimatorStateInfo(0).length+.5f, () =>
            {
                OpenCardSoul();

                ChatModel.Instance.CG_CHAT_FIRE_NOTICE();
                EffectClickBox.SetActive(false);
                isEffectClick = false;
            }));
        }
        else
        {
            CurEffect.Play("Effect_CKboxopen");
            StartCoroutine(EffectEnd(CurEffect.GetCurrentAnimatorStateInfo(0).length+2.2f, () =>
            {
                UpdateTenAward(curList);

                ChatModel.Instance.CG_CHAT_FIRE_NOTICE();
                EffectClickBox.SetActive(false);
                isEffectClick = false;
            }));
        }
    }

    /// <summary>
    /// The card soul ends with the small item shown, starting from (0,100,0) rather than from
    /// vector3StartPos.
    /// </summary>
    private void OpenCardSoul()
    {
   
        EndOfEffect(new Vector3(0, 100, 0));
    }

    /// <summary>
    /// Shows the single draw as a big card through UpdateCard and hides the small item meanwhile;
    /// the buttons come back after 0.6 s.
    /// </summary>
    private void OpenCard()
    {
        UpdateCard(curItem.cardModelId, curItem._new != 0, curItem.convertNum);

        entityOneAwardItem.gameObject.SetActive(false);
        GlobalData.PlayerVo.ClearMailCardVoList();
        if (IsInvoking("EnableButton")) CancelInvoke("EnableButton");
        Invoke("EnableButton", .6f);
    }


    /// <summary>
    /// Resets the single item and every grid item, skipping whichever has not been created yet.
    /// </summary>
    private void ResetAwards()
    {
        if (entityOneAwardItem != null)
        {
            entityOneAwardItem.Reset();
        }

        if (listEntityTenAwardItems != null)
        {
            for (int i = 0; i < listEntityTenAwardItems.Count; i++)
            {
                listEntityTenAwardItems[i].Reset();
            }
        }
    }

    /// <summary>
    /// Shows one card large in goCardPanel. The arguments arrive as objects, so cardModelId must
    /// box an int and convert must box a bool. It is also the AWAD_CARD_TIPS listener, so a reveal
    /// can be started through that message.
    /// </summary>
    private void UpdateCard(object cardModelId, object convert, object convertNum)
    {
        boolOpenEffectOver = false;
        goCardPanel.gameObject.SetActive(true);
        PlayCardEffect();
        // An owned card is copied into a new CardVO with quality 1 and its base star, so the
        // display leaves the owned one unchanged. Without an owned card, the mail card list is
        // searched by the same id.
        CardVO cardvo = GlobalData.PlayerVo.GetCardVoByModelId((int)cardModelId);
        if (cardvo == null)
        {
            cardvo = GlobalData.PlayerVo.GetMailCardVoByGuid((int)cardModelId);
        }
        else
        {
            CardVO cardtemp = new CardVO();
            cardtemp.CardModelId = cardvo.CardModelId;
            cardtemp.ConvertNum = cardvo.ConvertNum;
            cardtemp.CardQuality = 1;
            cardtemp.CardStar = (short)cardvo.FixedData.Star;
            cardtemp.FixedData = cardvo.FixedData;
            cardtemp.CardAtrributeVo = cardvo.CardAtrributeVo;
            cardvo = cardtemp;
        }
        byte _quality = cardvo.CardQuality;
        short _star = cardvo.CardStar;
        // For a converted card, quality and star are set to the fixed data values only for
        // UpdateInfo and restored right afterwards, so the object keeps its own values.
        if ((bool)convert)
        {
            cardvo.CardQuality = (byte)cardvo.FixedData.QualityLevel;
            cardvo.CardStar = (short)cardvo.FixedData.Star;
        }

        if (cardvo.FixedData.BackGroundImage == 1002)
        {
            AudioManager.Play(AudioEnum.Aduio_Open_YuanGu);
        }
        cardPrefabInfoManager.UpdateInfo(cardvo, 1, 1);
        if ((bool)convert)
        {
            cardvo.CardQuality = _quality;
            cardvo.CardStar = _star;
        }
        labelConvert.gameObject.SetActive(false);
        tsCardPrefab.ResetToBeginning();
        tsCardPrefab.PlayForward();

        trCardPrefab.ResetToBeginning();
        // When the spin ends, the idle effect starts and panel clicks are accepted again. A
        // converted hero card also shows convertNum between two localized texts.
        trCardPrefab.SetOnFinished(() =>
        {
            PlayCardIdleEffect();
            boolOpenEffectOver = true;
            if ((bool)convert && cardvo.GetCardType() == Civil.Const.CardDataType.Hero)
            {
                labelConvert.text = LS.Str("file_cs_NewCardBagModule_27") + convertNum + LS.Str("file_cs_NewCardBagModule_28");
                labelConvert.gameObject.SetActive(true);
            }

        });
        trCardPrefab.PlayForward();
    }
    /// <summary>
    /// Re-enables the buy, exchange and award buttons and shows the Mask. Since a Mask click closes
    /// the award view, this is also when a tap can dismiss it. It is called by the reveal invokes,
    /// by the alert callbacks and by the BUTTON_ENABLE message.
    /// </summary>
    private void EnableButton()
    {
        btnExchange.isEnabled = true;
        btnBuyOne.isEnabled = true;
        btnBuyTen.isEnabled = true;
        btnGoldBuyOne.isEnabled = true;
        btnAwardAgain.gameObject.SetActive(true);
        btnAwardAgain.isEnabled = true;
        btnAwardBack.gameObject.SetActive(true);
        btnAwardBack.isEnabled = true;
        Mask.gameObject.SetActive(true);
    }

    /// <summary>
    /// Counterpart of EnableButton, used while a draw is in progress; it also hides
    /// OneAwardBackClick.
    /// </summary>
    private void DisableButton()
    {
        btnExchange.isEnabled = false;
        btnBuyOne.isEnabled = false;
        btnBuyTen.isEnabled = false;
        btnGoldBuyOne.isEnabled = false;
        OneAwardBackClick.SetActive(false);
        btnAwardAgain.isEnabled = false;
        btnAwardAgain.gameObject.SetActive(false);
        btnAwardBack.isEnabled = false;
        btnAwardBack.gameObject.SetActive(false);
    }

    /// <summary>
    /// Waits 0.1 s, creates the reward effect under rewardGameobject at height 43 if none exists,
    /// then shows it.
    /// </summary>
    private IEnumerator PlayRewardEffect()
    {
        yield return new WaitForSeconds(.1f);
        if (goRewardEffect == null)
        {
            goRewardEffect = ResourceLoader.Instantiate("Effects/YT_pre/Effect_CKjiangli", rewardGameobject.gameObject);
            goRewardEffect.transform.localPosition = new Vector3(0, 43, 0);
            goRewardEffect.gameObject.SetActive(false);
        }
        goRewardEffect.gameObject.SetActive(true);
    }

    /// <summary>
    /// Destroys the effect rather than hiding it. A destroyed object compares equal to null in
    /// Unity, so PlayRewardEffect builds a new one next time.
    /// </summary>
    private void CloseRewardEffect()
    {
        if (goRewardEffect != null)
        {
            NGUITools.Destroy(goRewardEffect);
        }
    }

    /// <summary>
    /// The opening effect and the idle effect are each created once under goCardParent, then only
    /// hidden and shown again.
    /// </summary>
    private void PlayCardEffect()
    {
        if (goCardOpenEffect == null)
        {
            goCardOpenEffect = ResourceLoader.Instantiate("Effects/YT_pre/Effect_UIKck0", goCardParent);
            goCardOpenEffect.gameObject.SetActive(false);
        }
        goCardOpenEffect.gameObject.SetActive(true);
    }

    private void CloseCardEffect()
    {
        if (goCardOpenEffect != null)
        {
            goCardOpenEffect.gameObject.SetActive(false);
        }
    }

    private void PlayCardIdleEffect()
    {
        if (goCardIdleEffect == null)
        {
            goCardIdleEffect = ResourceLoader.Instantiate("Effects/YT_pre/Effect_UIKck01", goCardParent);
            goCardIdleEffect.gameObject.SetActive(false);
        }

        goCardIdleEffect.gameObject.SetActive(true);
    }

    /// <summary>
    /// Also plays the close click sound, since OnClickCardPanel calls this when it dismisses the
    /// card.
    /// </summary>
    private void CloseCardIdleEffect()
    {
        AudioManager.Play(AudioEnum.Audio_Close_Button_Click);
        if (goCardIdleEffect != null)
        {
            goCardIdleEffect.gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Shows the player's current gold and diamonds; it also listens for conquest info changes and
    /// card changes.
    /// </summary>
    private void UpdateGoldDiamond()
    {


        labelOwnGold.text = GlobalData.PlayerVo.gold.ToString();
        labelOwnDiamond.text = GlobalData.PlayerVo.diamond.ToString();
        
    }

    /// <summary>
    /// Regaining focus marks the reveal as finished, so the card panel can be closed even if the
    /// tween's finish callback never set the flag.
    /// </summary>
    private void OnApplicationFocus(bool state)
    {
        if (state)
        {
            boolOpenEffectOver = true;
        }
    }

    #region cup


    /// <summary>
    /// Updates the cup label. The first value, or one lower than LastCupNum, is shown at once and
    /// stops any count-up. A higher value counts up from LastCupNum. An equal value changes
    /// nothing.
    /// </summary>
    private void UpdateCup(int num)
    {
        if(LastCupNum ==-1 || num < LastCupNum)
        {
            if (numUpCoroutine != null) StopCoroutine(numUpCoroutine);
            LastCupNum = num;
            labelCup.text = num.ToString();
            return;
        }

        if(num > LastCupNum)
        {
            PlayNumUpEffect(labelCup, num);
        }
        
    }
    private void PlayNumUpEffect(UILabel label, int to)
    {
        // An earlier count-up still running is stopped, so only one run increments LastCupNum.
        if (numUpCoroutine != null) StopCoroutine(numUpCoroutine);
        numUpCoroutine = StartCoroutine(NumUp(label, to));
    }

    /// <summary>
    /// Raises LastCupNum by one every 0.01 s and shows it. On reaching to, the label scales to 2
    /// and back over 0.2 s each way, and the loop ends. From 5 to 8 it shows 6, 7, 8. If a new run
    /// with to 12 replaces it at 7, the new run continues from 7.
    /// </summary>
    private IEnumerator NumUp(UILabel label, int to)
    {
        while(LastCupNum <= to)
        {
            yield return new WaitForSeconds(.01f);
            // A destroyed label ends the loop early, with LastCupNum left at its last value.
            if(label == null)
            {
                StopCoroutine(NumUp(label, to));
                break;
            }
             
            label.text = (++LastCupNum).ToString();

            if(LastCupNum ==  to)
            {
                
                TweenScale.Begin(label.gameObject, .2f, Vector3.one * 2).SetOnFinished(()=>{
                    TweenScale.Begin(label.gameObject, .2f, Vector3.one);
                });
                
                StopCoroutine(NumUp(label, to));
                break;
            }
        }
    }
#endregion

    /// <summary>
    /// 屏幕震动控制
    /// </summary>
    private void ShockScreen(float x = 1)
    {
        // Shake strength scales with x: the default 1 gives 1.5 and 5, and the chest's 3 gives 4.5
        // and 15. last stays at 0.45 in both cases.
        ShockCameraParam param = new ShockCameraParam();
        param.x = 1.5f *x;
        param.y = 5f *x;
        param.last = .45f;
        param.mode = 3;
        Shock.OnShockScreen(param);
    }

    #endregion
}
