// The scenes, built in code as Unity would load them: each builder makes the objects the scripts
// expect, adds the game's classes and sets their fields as the scene's inspector would. Art and
// sound are blank placeholders named after what they stand for.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scenes: one builder per scene name, plus a table of prefabs that stay reachable by name even
/// though they are not among the scene's objects.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Filled by Prefab and never cleared. Building a map again overwrites each entry of the same
    /// name, so Find returns the prefabs of the most recent build.
    /// </summary>
    static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

    public static void Register()
    {
        // The six ordinary maps share one builder with tonga false. Gameplay_Tonga builds the same
        // layout with tonga true.
        Engine.Scenes.Clear();
        Engine.Scenes["MainMenu"] = MainMenu;
        Engine.Scenes["Home"] = Home;
        foreach (string map in new[] { "Fiji", "Java", "EastAsia", "Europe", "MiddleEast", "Nauru" })
            Engine.Scenes["Gameplay_" + map] = () => Gameplay(false);
        Engine.Scenes["Gameplay_Tonga"] = () => Gameplay(true);
        Engine.Scenes["CreditNew"] = Credit;
    }

    /// <summary>An object of the scene by name, or else a prefab of it.</summary>
    public static GameObject Find(string name) =>
        Engine.Find(name) ?? (prefabs.TryGetValue(name, out GameObject prefab) ? prefab : null);

    /// <summary>
    /// The object is set active or inactive before it is parented. A null parent leaves it at the
    /// root, because parent?.transform passes null.
    /// </summary>
    static GameObject Obj(string name, bool active = true, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        go.SetActive(active);
        go.transform.SetParent(parent?.transform);
        return go;
    }

    static Text Label(string name, GameObject parent = null) => Obj(name, true, parent).AddComponent<Text>();

    /// <summary>
    /// Every button gets an Image next to it. The quest buttons, laser button and rocket button are
    /// the ones created non-interactable.
    /// </summary>
    static Button Btn(string name, bool interactable = true, GameObject parent = null)
    {
        GameObject go = Obj(name, true, parent);
        go.AddComponent<Image>();
        Button button = go.AddComponent<Button>();
        button.interactable = interactable;
        return button;
    }

    /// <summary>A panel that starts hidden and plays its fades on an Animator.</summary>
    static GameObject Panel(string name, GameObject parent = null)
    {
        GameObject go = Obj(name, false, parent);
        go.AddComponent<Animator>();
        return go;
    }

    /// <summary>
    /// Like Panel, but the object starts active.
    /// </summary>
    static GameObject Animated(string name)
    {
        GameObject go = Obj(name);
        go.AddComponent<Animator>();
        return go;
    }

    /// <summary>A prefab: kept out of the scene, only its clones run.</summary>
    static GameObject Prefab(string name)
    {
        // The object is taken out of Engine.Objects right after it is made. The prefabs table is
        // what keeps it reachable by name through Find.
        GameObject go = new GameObject(name);
        Engine.Objects.Remove(go);
        prefabs[name] = go;
        return go;
    }

    /// <summary>
    /// Gravity defaults to zero; only the Player is given a scale of 1.
    /// </summary>
    static Rigidbody2D Body(GameObject go, float gravityScale = 0f)
    {
        Rigidbody2D body = go.AddComponent<Rigidbody2D>();
        body.gravityScale = gravityScale;
        return body;
    }

    static void MainMenu()
    {
        // The menu scene is a single object carrying the video player and the scene loader.
        GameObject menu = Obj("MainMenu");
        menu.AddComponent<PlayVideo>();
        menu.AddComponent<SceneLoader>();
    }

    static void Home()
    {
        // The global objects are made only while GlobalManager.Instance is null. Once an instance
        // exists, later loads of Home add no second one.
        if (GlobalManager.Instance == null)
        {
            GameObject global = Obj("GlobalManager");
            global.AddComponent<SaveManager>();
            global.AddComponent<GlobalManager>();
        }
        // Every load of Home brings a QuestChecker; one that finds another running removes itself.
        GameObject checkerObj = Obj("QuestChecker");
        QuestChecker checker = checkerObj.AddComponent<QuestChecker>();
        checker.NotifManager = checkerObj;
        checker.QuestAchievedPanel = Panel("QuestAchievedPanel", checkerObj);

        Obj("HomeManager").AddComponent<HomeManager>();
        // This one label is handed to both MeterRecordLoader and CoinManager, so both write the
        // coin total to the same text.
        Text coinText = Label("CoinText");
        MeterRecordLoader records = Obj("MeterRecordLoader").AddComponent<MeterRecordLoader>();
        records.FijiMeter = Label("FijiMeter");
        records.TongaMeter = Label("TongaMeter");
        records.JavaMeter = Label("JavaMeter");
        records.EastAsiaMeter = Label("EastAsiaMeter");
        records.EuropeMeter = Label("EuropeMeter");
        records.MiddleEastMeter = Label("MiddleEastMeter");
        records.NauruMeter = Label("NauruMeter");
        records.CoinText = coinText;

        // The four section objects are active themselves but sit under the shop panel, which
        // starts hidden.
        GameObject shop = Panel("ShopPanel");
        ShopSectionSelector sections = shop.AddComponent<ShopSectionSelector>();
        sections.CoinSectionPanel = Obj("CoinSectionPanel", true, shop);
        sections.GemsSectionPanel = Obj("GemsSectionPanel", true, shop);
        sections.SupplySectionPanel = Obj("SupplySectionPanel", true, shop);
        sections.ExchangePanel = Obj("ExchangePanel", true, shop);

        // The buy-coin button also carries SettingScript. The same button is handed to
        // SettingScript, HomeShopPanelScript and PurchaseStage, the last of these as a GameObject.
        Button buyCoin = Btn("BuyCoinBtn");
        SettingScript settings = buyCoin.gameObject.AddComponent<SettingScript>();
        settings.darkbg = Panel("Darkbg");
        settings.settingPanel = Panel("SettingPanel");
        settings.aquariumPanel = Panel("AquariumPanel");
        settings.fishUpgradePanel = Panel("FishUpgradePanel");
        settings.shopPanel = shop;
        settings.levelPanel = Panel("LevelPanel");
        settings.questPanel = Panel("QuestPanel");
        settings.BuyCoinBtn = buyCoin;
        settings.dailyRewardPanel = Panel("DailyRewardPanel");
        settings.dailyCoinPanel = Panel("DailyCoinPanel");
        Obj("HomeShopPanel").AddComponent<HomeShopPanelScript>().BuyCoinBtn = buyCoin.gameObject;

        CoinManager coins = Obj("HomeCoinManager").AddComponent<CoinManager>();
        coins.CoinText = coinText;
        PurchaseStage stage = Obj("PurchaseStage").AddComponent<PurchaseStage>();
        stage.BuyCoinBtn = buyCoin;
        stage.HomeCoinManager = coins.gameObject;
        // There are buy buttons for six maps; no button is made for Fiji.
        stage.BuyBtnTonga = Btn("BuyBtnTonga").gameObject;
        stage.BuyBtnJava = Btn("BuyBtnJava").gameObject;
        stage.BuyBtnEastAsia = Btn("BuyBtnEastAsia").gameObject;
        stage.BuyBtnEurope = Btn("BuyBtnEurope").gameObject;
        stage.BuyBtnMiddleEast = Btn("BuyBtnMiddleEast").gameObject;
        stage.BuyBtnNauru = Btn("BuyBtnNauru").gameObject;

        QuestManager quests = Obj("QuestManager").AddComponent<QuestManager>();
        quests.QuestClaimedSprite = new Sprite("QuestClaimed");
        // The 32 fields are found by name. For example, i = 3 sets QuestButton3 to a
        // non-interactable button and QuestBtn3Claimed to an inactive object. A misspelt name
        // makes GetField return null, and SetValue then throws while the scene builds.
        for (int i = 1; i <= 16; i++)
        {
            typeof(QuestManager).GetField("QuestButton" + i).SetValue(quests, Btn("QuestButton" + i, false).gameObject);
            typeof(QuestManager).GetField("QuestBtn" + i + "Claimed").SetValue(quests, Obj("QuestBtn" + i + "Claimed", false));
        }

        MenuManager menu = Obj("MenuManager").AddComponent<MenuManager>();
        menu.loadSlider = Obj("LoadSlider").AddComponent<Slider>();
        menu.LoadPanel = Obj("LoadPanel", false);
        // PlayerHealthbar is pointed at the MenuManager's own object; Home builds no Healthbar.
        menu.PlayerHealthbar = menu.gameObject;

        GameObject click = Obj("ClickSound");
        PlayClickSoundEffect clickSound = click.AddComponent<PlayClickSoundEffect>();
        // The click script plays through an AudioSource on its own object.
        clickSound.TheAudioSource = click.AddComponent<AudioSource>();
        clickSound.ClickSFX = new AudioClip("Click");
    }

    /// <summary>Every map scene; Tonga runs on the Tonga twins of the same classes.</summary>
    static void Gameplay(bool tonga)
    {
        // The chosen class is known only when the scene is built, so its components are held as
        // dynamic below. Each field assignment then binds by name at run time, and a field the
        // chosen class lacks throws then, not at compile time.
        Type Pick(Type other, Type tongaTwin) => tonga ? tongaTwin : other;

        // The prefab is used for the five fish kinds and for the Cell_02 and Spin tokens. Each
        // gets a zero-gravity body, a collider, and the move and destroy scripts.
        GameObject Swimmer(string name)
        {
            GameObject prefab = Prefab(name);
            Body(prefab);
            prefab.AddComponent<PolygonCollider2D>();
            prefab.AddComponent<RegularFishMove>();
            prefab.AddComponent<RegularFishDestroy>();
            return prefab;
        }

        GameObject Effect(string name)
        {
            GameObject prefab = Prefab(name);
            prefab.AddComponent<ParticleSystem>();
            prefab.AddComponent<ParticleSingleShot>();
            return prefab;
        }

        GameObject player = Obj("Player");
        player.transform.position = new Vector3(-5f, 0f, 0f);
        player.transform.localScale = new Vector3(0.75f, 0.75f, 1f);
        // Gravity 1 with X position and rotation frozen leaves the player free to move only up and
        // down under physics.
        Body(player, 1f).constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<Animator>();
        player.AddComponent<PolygonCollider2D>();
        dynamic control = player.AddComponent(Pick(typeof(PlayerController), typeof(PlayerControllerTonga)));
        dynamic weapons = player.AddComponent(Pick(typeof(PlayerAnimationController), typeof(PlayerAnimationControllerTonga)));

        // The camera sits at z = -10 and carries the shaker and the follow script together.
        GameObject camera = Obj("MainCamera");
        camera.transform.position = new Vector3(0f, 0f, -10f);
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraShaker>();
        camera.AddComponent<CameraFollow>();
        // This source is handed below to both the controller and the weapon script as
        // FijiAudioSource.
        AudioSource sfx = Obj("SFX").AddComponent<AudioSource>();
        GameObject audio = Obj("AudioManager");
        FijiAudioManager music = audio.AddComponent<FijiAudioManager>();
        music.TheAudioSource = audio.AddComponent<AudioSource>();
        // BGM is set both as the manager's field and as the source's current clip.
        music.BGM = music.TheAudioSource.clip = new AudioClip("BGM");
        music.BossAlert = new AudioClip("BossAlert");
        music.BossFight = new AudioClip("BossFight");
        GameplayAdManager ads = Obj("GameplayAdManager").AddComponent<GameplayAdManager>();

        GameObject healthbar = Obj("Healthbar");
        GameObject gameManager = Obj("GameManager");
        dynamic health = healthbar.AddComponent(Pick(typeof(HealthbarScript), typeof(HealthbarScriptTonga)));
        health.PlayerHealthbar = Obj("HealthbarFill");
        health.playerz = player;
        health.GameManagerObj = gameManager;

        // Each spawner is given its own transform as thisPosition.
        FishSpawner fish = Obj("FishSpawner").AddComponent<FishSpawner>();
        fish.RegularFish = Swimmer("RegularFish");
        fish.PoisonFish = Swimmer("PoisonFish");
        fish.Fugu = Swimmer("Fugu");
        fish.Piranha = Swimmer("Piranha");
        fish.IkanLobak = Swimmer("IkanLobak");
        fish.thisPosition = fish.transform;
        FragmentSpawner cells = Obj("FragmentSpawner").AddComponent<FragmentSpawner>();
        cells.Fragment = Swimmer("Cell_02");
        cells.thisPosition = cells.transform;
        // The same spawner class is reused for spin tokens with SpawnEvery = 20. The cell spawner
        // keeps whatever default its class gives.
        FragmentSpawner spins = Obj("SpinTokenSpawner").AddComponent<FragmentSpawner>();
        spins.Fragment = Swimmer("Spin");
        spins.thisPosition = spins.transform;
        spins.SpawnEvery = 20f;
        RingSpawn rings = Obj("RingSpawner").AddComponent<RingSpawn>();
        // The ring is built by hand rather than through Swimmer, so it moves with RingScript
        // instead of RegularFishMove.
        rings.Ring = Prefab("Ring");
        Body(rings.Ring);
        rings.Ring.AddComponent<PolygonCollider2D>();
        rings.Ring.AddComponent<RingScript>();
        rings.Ring.AddComponent<RegularFishDestroy>();
        rings.thisPosition = rings.transform;

        // Each layer gets a zero-gravity body and its scroll script, and the body is what is
        // returned.
        Rigidbody2D Layer(string name, Type script)
        {
            GameObject layer = Obj(name);
            Rigidbody2D body = Body(layer);
            layer.AddComponent(script);
            return body;
        }
        // The explicit cast throws unless the Tonga type is a SpeedMultiplier. ScrollingLayers
        // holds the three bodies in the order Background, Island, Mountain.
        SpeedMultiplier speed = (SpeedMultiplier)Obj("SpeedMultiplier").AddComponent(Pick(typeof(SpeedMultiplier), typeof(SpeedMultiplier_tonga)));
        speed.ScrollingLayers = new[] { Layer("Background", typeof(ScrollingScript)), Layer("Island", typeof(IslandScrolling)), Layer("Mountain", typeof(MountainScrolling)) };

        Button pause = Btn("PauseButton");
        Button healthButton = Btn("HealthPotionButton"), shieldButton = Btn("ShieldPotionButton"), dashButton = Btn("DashPotionButton");
        Button jumpButton = Btn("JumpButton");
        Button laserButton = Btn("LaserButton", false), rocketButton = Btn("RocketButton", false);
        // The tutorial panel and both of its pages start inactive.
        GameObject tutorialPanel = Obj("TutorialPanel", false);
        TutorialScript tutorial = tutorialPanel.AddComponent<TutorialScript>();
        tutorial.Tutorial1 = Obj("Tutorial1", false, tutorialPanel);
        tutorial.Tutorial2 = Obj("Tutorial2", false, tutorialPanel);
        // These three animated objects are handed to both the boss and the boss alert.
        GameObject langit = Animated("Langit"), air = Animated("Air"), airWarna = Animated("AirWarna");
        GameObject shield = Obj("PlayerShield", false);
        shield.AddComponent<PolygonCollider2D>();
        // The shield starts inactive and keeps a link to the shield potion button.
        shield.AddComponent<ShieldAutoDestruct>().ShieldButton = shieldButton.gameObject;
        Obj("SinarLaser").AddComponent<PolygonCollider2D>();

        // The boss starts inactive. With this setup it attacks every 3 seconds at multiplier 1.
        GameObject narwhal = Obj("Narwhal", false);
        Body(narwhal);
        narwhal.AddComponent<Animator>();
        narwhal.AddComponent<PolygonCollider2D>();
        dynamic boss = narwhal.AddComponent(Pick(typeof(NarwhalBoss), typeof(NarwhalBosstonga)));
        boss.PauseButton = pause;
        boss.NarwhalDieParticle = Obj("NarwhalDieParticle", false);
        boss.NarwhalHealthbar = Obj("NarwhalHealthbar");
        boss.NarwhalAttackInEveryXSecond = 3;
        boss.attackMultiplier = 1f;
        boss.PlayerHealthbar = healthbar;
        boss.Player = player;
        boss.LaserBtn = laserButton.gameObject;
        boss.RocketBtn = rocketButton.gameObject;
        boss.PlayerShield = shield;
        boss.Langit = langit;
        boss.Air = air;
        boss.AirWarna = airWarna;

        // The alert starts inactive. It holds the spawners, health bar, audio and sky/water
        // objects it works on when the boss arrives.
        GameObject bossAlert = Obj("BossAlert", false);
        dynamic alert = bossAlert.AddComponent(Pick(typeof(ActivateBoss), typeof(ActivateBossTonga)));
        alert.PauseButton = pause;
        alert.HealthPotionBtn = healthButton;
        alert.ShieldPotionBtn = shieldButton;
        alert.DashPotionBtn = dashButton;
        alert.Narwhal = narwhal;
        alert.fishSpawn = fish.gameObject;
        alert.cellSpawn = cells.gameObject;
        alert.RingSpawner = rings.gameObject;
        alert.PlayerHealthbar = healthbar;
        alert.SpinTokenSpawner = spins.gameObject;
        alert.AudioManager = audio;
        alert.TutorialPanel = tutorialPanel;
        alert.Langit = langit;
        alert.Air = air;
        alert.AirWarna = airWarna;

        // The meter script lives on GameManager, with the boss met at 50. It holds the same
        // spawners, alert and boss as the alert does.
        dynamic meter = gameManager.AddComponent(Pick(typeof(MeterScript), typeof(MeterScriptTonga)));
        meter.meterGained = Label("MeterText");
        meter.MeetBossAt = 50f;
        meter.MeetBossAtText = Label("MeetBossAtText");
        meter.player = player;
        meter.BossAlert = bossAlert;
        meter.Narwhal = narwhal;
        meter.fishSpawn = fish.gameObject;
        meter.cellSpawn = cells.gameObject;
        meter.PlayerHealthbar = healthbar;
        meter.RingSpawner = rings.gameObject;
        meter.AudioManager = audio;
        meter.MeterSwam = Label("MeterSwam");

        GameObject buyPanel = Obj("BuyItemPanel", false);
        // Each potion script sits on its own button and gets the shared buy panel. DashPotionTonga
        // opens that panel at zero stock through BuyItemScriptTonga, so the panel's script is
        // picked with the same Pick.
        dynamic healthPotion = healthButton.gameObject.AddComponent(Pick(typeof(HealthPotion), typeof(HealthPotionTonga)));
        healthPotion.HealthPotionIndicatorText = Label("HealthPotionText");
        healthPotion.PlayerHealthbar = healthbar;
        healthPotion.BuyItemPanel = buyPanel;
        dynamic shieldPotion = shieldButton.gameObject.AddComponent(Pick(typeof(ShieldPotion), typeof(ShieldPotionTonga)));
        shieldPotion.ShieldPotionIndicatorText = Label("ShieldPotionText");
        shieldPotion.PlayerShield = shield;
        shieldPotion.BuyItemPanel = buyPanel;
        dynamic dashPotion = dashButton.gameObject.AddComponent(Pick(typeof(DashPotion), typeof(DashPotionTonga)));
        dashPotion.DashPotionIndicatorText = Label("DashPotionText");
        dashPotion.SpeedMultiplierObj = speed.gameObject;
        Slider speedSlider = Obj("SpeedSlider").AddComponent<Slider>();
        // The Tonga dash script copies this slider into Time.timeScale every frame, so starting at
        // 1 keeps normal time. During a dash it sets the slider to Mathf.Lerp(1, 5, 0.2) = 1.8.
        speedSlider.value = 1f;
        dashPotion.SpeedSlider = speedSlider;
        dashPotion.BuyItemPanel = buyPanel;
        dynamic buy = buyPanel.AddComponent(Pick(typeof(BuyItemScript), typeof(BuyItemScriptTonga)));
        buy.BuyItemPanel = buyPanel;
        // The inner panel, item image and both texts are children of the buy panel, so they show
        // only while it does.
        buy.BuyItemInnerPanel = Obj("BuyItemInnerPanel", true, buyPanel);
        buy.WannaBuyCoinPanel = Obj("WannaBuyCoinPanel", false);
        buy.GoldCoinShopPanel = Obj("GoldCoinShopPanel", false);
        buy.PlayerObj = player;
        buy.PlayerHealthbarObj = healthbar;
        buy.HealthPotionImg = new Sprite("HealthPotion");
        buy.ShieldPotionImg = new Sprite("ShieldPotion");
        buy.DashPotionImg = new Sprite("DashPotion");
        buy.PlaceholderImage = Obj("ItemImage", true, buyPanel).AddComponent<Image>();
        buy.ItemPriceText = Label("ItemPriceText", buyPanel);
        buy.ItemNameText = Label("ItemNameText", buyPanel);
        buy.HealthPotionObj = healthButton.gameObject;
        buy.ShieldPotionObj = shieldButton.gameObject;
        buy.DashPotionObj = dashButton.gameObject;

        // The three end-of-run panels start hidden with Animators. The countdown sits on a bar
        // inside the give-up panel, and the revive check sits on the panel itself.
        GameObject darkbgDie = Panel("DarkbgDie"), diePanel = Panel("DiePanel"), giveUpPanel = Panel("GiveUpPanel");
        GameObject giveUpBar = Obj("GiveUpBar", true, giveUpPanel);
        dynamic countdown = giveUpBar.AddComponent(Pick(typeof(GiveUpPanelScript), typeof(GiveUpPanelScriptTonga)));
        countdown.Player = player;
        dynamic revive = giveUpPanel.AddComponent(Pick(typeof(ReviveCheck), typeof(ReviveCheckTonga)));
        revive.Player = player;
        revive.RevivePaidButton = Btn("RevivePaidButton", true, giveUpPanel);

        GameObject bubbles = Obj("Bubbles");
        bubbles.AddComponent<AudioSource>();
        BubblingSound bubbling = bubbles.AddComponent<BubblingSound>();
        bubbling.BubbleParticle = Obj("BubbleParticle");
        bubbling.BubbleParticle.AddComponent<ParticleSystem>();
        // The jump script on the jump button is given the bubbles object and the player.
        dynamic jump = jumpButton.gameObject.AddComponent(Pick(typeof(PlayerJump), typeof(PlayerJumpTonga)));
        jump.BubbleSoundGameObj = bubbles;
        jump.player = player;

        // A separate MenuManager for gameplay, holding the pause menu, speed object, dash button,
        // player and ads.
        MenuManager menu = Obj("MenuManager").AddComponent<MenuManager>();
        menu.loadSlider = Obj("LoadSlider").AddComponent<Slider>();
        menu.pauseMenu = Obj("PauseMenu", false);
        menu.PlayerHealthbar = healthbar;
        menu.SpeedMultiplierOBJ = speed.gameObject;
        menu.LoadPanel = Obj("LoadPanel", false);
        menu.DashPotionObj = dashButton.gameObject;
        menu.PlayerObj = player;
        menu.GameplayAdManagerObj = ads.gameObject;

        // The controller is wired after everything it refers to has been built.
        control.MenuManagerObj = menu.gameObject;
        control.TutorialPanel = tutorialPanel;
        control.CoinEarnedSwam = Label("CoinEarnedSwam");
        control.FishSpawnerObj = fish.gameObject;
        control.FragmentSpawnerObj = cells.gameObject;
        control.BossAlertObj = bossAlert;
        control.WaterSplash = Animated("WaterSplash");
        control.ParticleRegular = Effect("ParticleRegular");
        control.ParticleFugu = Effect("ParticleFugu");
        control.ParticlePiranha = Effect("ParticlePiranha");
        control.ParticleFragment = Effect("ParticleFragment");
        control.FishBloodParticle = Effect("FishBloodParticle");
        control.HealthPotionButton = healthButton.gameObject;
        control.ShieldPotionButton = shieldButton.gameObject;
        control.DashPotionButton = dashButton.gameObject;
        control.JumpButton = jumpButton.gameObject;
        control.FijiAudioSource = sfx;
        control.FishSoundEffect = new AudioClip("FishSFX");
        control.CoinSoundEffect = new AudioClip("CoinSFX");
        // Chained assignment shares one clip object between the controller and the weapon script.
        control.RocketLaunchSoundEffect = weapons.RocketLaunchSoundEffect = new AudioClip("RocketSFX");
        control.LaserFiredSoundEffect = weapons.LaserFiredSoundEffect = new AudioClip("LaserSFX");
        control.JumpAudioSource = Obj("JumpAudio").AddComponent<AudioSource>();
        control.NyeburSoundEffect = new AudioClip("Nyebur");
        control.GiveUpBar = giveUpBar;
        control.GameplayAdManagerObj = ads.gameObject;
        control.Boss = narwhal;
        control.HealthbarObj = healthbar;
        control.darkbgDie = darkbgDie;
        control.diePanel = diePanel;
        control.giveupPanel = giveUpPanel;
        // Rotation tuning values for the controller: speed 2, friction 0.5, smoothness 5.
        control.Rotation_Speed = 2f;
        control.Rotation_Friction = 0.5f;
        control.Rotation_Smoothness = 5f;
        // The controller and the menu share one load panel.
        control.LoadPanel = menu.LoadPanel;
        // Casting to dynamic makes the binder use speed's run-time type, so the value fits a field
        // typed as either speed class.
        control.sp = (dynamic)speed;
        control.CoinText = Label("CoinText");
        control.UpperForce = 250f;
        control.mainCamera = camera.GetComponent<Camera>();
        control.offsetCamera = new Vector3(0f, 0f, -10f);

        // The rocket prefab is a zero-gravity body with a collider and RocketLaunch. The summoner
        // starts at the player's starting position, and weapons.Rocket is given the summoner
        // object, not the prefab.
        GameObject rocket = Prefab("Rocket");
        Body(rocket);
        rocket.AddComponent<PolygonCollider2D>();
        rocket.AddComponent<RocketLaunch>();
        RocketSummoner summoner = Obj("RocketSummoner").AddComponent<RocketSummoner>();
        summoner.transform.position = player.transform.position;
        summoner.Rocket = rocket;
        weapons.Camera = camera;
        weapons.TutorialPanel = tutorialPanel;
        weapons.BossAlertObj = bossAlert;
        weapons.LaserbarFiller = Obj("LaserbarFiller");
        weapons.RocketbarFiller = Obj("RocketbarFiller");
        weapons.LaserButton = laserButton;
        weapons.RocketButton = rocketButton;
        weapons.FijiAudioSource = sfx;
        weapons.Rocket = summoner.gameObject;

        // Only the non-Tonga maps get the jump-button script, CHEAT, and the PointerDownTest
        // object with its Bluetang body.
        if (!tonga)
        {
            jumpButton.gameObject.AddComponent<JumpButtonScript>().playerGameObject = player;
            Obj("CHEAT").AddComponent<CHEAT>().Player = player;
            GameObject bluetang = Obj("Bluetang");
            Body(bluetang);
            Obj("PointerDownTest").AddComponent<PointerDownTest>().Bluetang = bluetang;
        }
    }

    static void Credit()
    {
        // The group text starts inactive under the credit wait script; the black background
        // carries its own script.
        Obj("CreditWait").AddComponent<CreditWaitScript>().GroupText = Obj("GroupText", false);
        Obj("BlackBg").AddComponent<CreditDeactiveBlackBg>();
    }
}
