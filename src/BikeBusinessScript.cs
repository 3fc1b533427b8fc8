/*
 * Runs a single-player business mini-game inside the game world. A map blip and a ped mark a fixed
 * spot, and there a configured key opens a NativeUI menu for buying the business, upgrades, stock,
 * vehicles and weapons, and for starting missions. The constructor builds every menu and its
 * selection handlers first, then loads an ini file that restores the level, stock, timer and
 * purchase flags into shared fields. Menu handlers change those fields, spend or pay the player's
 * money, spawn entities and write each change back to the same ini through Config.Save. OnTick
 * drives everything that plays out over time: the marker ped, mission progress and rewards, and
 * the periodic stock payout, all counted in ticks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using GTA;
using GTA.Math;
using GTA.Native;

using NativeUI;

namespace MethBuisness
{
    /// <summary>
    /// Keeps all game state in instance fields that the menu lambdas and OnTick share. A lambda
    /// only starts a trade or a mission by setting those fields and spawning entities. OnTick polls
    /// the same fields on every tick and finishes the work: it pays rewards, removes blips and
    /// clears the flags.
    /// </summary>
    public class BikeBusinessScript : Script
    {

        /// <summary>
        /// Assigned in LoadIniFile and used for the rest of the session. Handlers and OnTick call
        /// SetValue and then Save right after each change, so the ini keeps pace with the in-memory
        /// state and LoadIniFile can restore it next session. The field stays null until
        /// ScriptSettings.Load returns.
        /// </summary>
        ScriptSettings Config;

        /// <summary>
        /// Filled from the Configurations/Key1 ini entry. OnKeyDown compares every pressed key with
        /// it. If the entry is missing, the field keeps the default value of the Keys enum, because
        /// that value is passed as the fallback.
        /// </summary>
        Keys Key1;//Setup Setting 1
        /// <summary>
        /// Lets OnTick show the two load notifications only once. OnTick clears the flag on the
        /// first tick.
        /// </summary>
        bool firstTime = true;

        string ModName = "Biker Business";
        string Developer = "CALVANOR";
        string Version = "1";

        /// <summary>
        /// The business location. The map blip, the spawned ped, the help-text radius and the key
        /// range in OnKeyDown are all measured from this point, so moving it moves every one of
        /// them together. It is assigned in Setup before SetupMarker reads it.
        /// </summary>
        public Vector3 BuyMarker;//marker
        public Vector3 BuyMarker2;//marker

        public int num;

        /// <summary>
        /// Starts at 3200 and is then replaced by the Setup/WaitTime ini value. OnTick lowers it by
        /// one per tick, only as a countdown for display, and rereads it from the ini after each
        /// payout. The payout itself is triggered by stockstimer reaching the saved WaitTime, not
        /// by this field reaching zero.
        /// </summary>
        public int waittime = 3200;

        /// <summary>
        /// Owns the main menu and every submenu. OnTick calls ProcessMenus on it each tick to draw
        /// the open menu and handle its input, and OnKeyDown asks it whether any menu is already
        /// open.
        /// </summary>
        NativeUI.MenuPool modMenuPool;
        UIMenu mainMenu;

        /// <summary>
        /// The top-level submenus of mainMenu, created in Setup. Each Setup* method adds its own
        /// nested menus and items under one of them, so these fields must be assigned before those
        /// methods run.
        /// </summary>
        UIMenu PurchaseOptions;
        UIMenu BikesGarage;
        UIMenu WeaponsShop;
        UIMenu ProductStock;
        UIMenu Missions;

        /// <summary>
        /// True while the business is owned. LoadIniFile derives it from purchaselvl &gt;= 1, the
        /// buy handler sets it and the sell handler clears it. The sell handler uses it to refuse a
        /// sale when nothing is owned.
        /// </summary>
        public bool bought;
        /// <summary>
        /// Business level, where 0 means not owned. LoadIniFile uses it to pick the maxstocks,
        /// profitMargin and increaseGain row. The expandBusiness handler uses it to gate each
        /// upgrade, and OnTick uses it to pick the timed payout. It is saved under
        /// Setup/BuisnessLevel.
        /// </summary>
        public int purchaselvl;
        /// <summary>
        /// Stock capacity. Only the two product buy handlers compare stockscount against it, so
        /// rewards from missions and the timer, which add to stocksvalue alone, are not limited by
        /// it.
        /// </summary>
        public int maxstocks;
        /// <summary>
        /// Dollar value of the stock held, kept as a float. Buying stock, the product missions and
        /// the timed payout add to it, and Sell turns it into cash and sets it back to 0. It is
        /// saved under Setup/StocksValue after every change.
        /// </summary>
        public float stocksvalue;
        /// <summary>
        /// Set together with maxstocks and increaseGain whenever the level changes, both in the
        /// LoadIniFile table and in each upgrade.
        /// </summary>
        public float profitMargin;
        /// <summary>
        /// Number of stock units bought through the product menu. It is saved under
        /// Setup/stockslevel and reset to 0 by Sell and by selling the business.
        /// </summary>
        public int stockscount;
        /// <summary>
        /// Counts the ticks since the last timed payout. OnTick compares it with the saved WaitTime
        /// on every tick and resets it to 0 after paying out.
        /// </summary>
        public int stockstimer;

        /// <summary>
        /// Set by the ammo handler to the weapon the player holds right after the shotgun is given
        /// and equipped, so that the shells are added to that weapon.
        /// </summary>
        Weapon currentWeapon;

        /// <summary>
        /// Reread from Setup/DisplayWait on every tick. When it is 1, OnTick posts the remaining
        /// countdown as a notification on each tick.
        /// </summary>
        public int DisplayWait;

        List<WeaponHash> weapons = Enum.GetValues(typeof(WeaponHash)).Cast<WeaponHash>().ToList();

        /// <summary>
        /// A single blip shared by the target-vehicle missions and the assassination missions. Each
        /// mission start removes the blip that is already there before it places its own, so at
        /// most one of these red target blips is tracked at a time.
        /// </summary>
        Blip Enemy;
        /// <summary>
        /// The target of the current assassination mission. OnTick reads its position and health on
        /// every tick while EnemySetup is true.
        /// </summary>
        Ped EnemyPed;
        Vector3 EnemyLoc;
        /// <summary>
        /// Gates the assassination section of OnTick. It is set when an assassination mission
        /// starts and cleared in the same step that pays the reward, which is why the reward is
        /// paid only once.
        /// </summary>
        public bool EnemySetup;
        /// <summary>
        /// Holds 1, 2 or 3 for the assassination mission that was chosen. OnTick uses it to decide
        /// whether the target fights back when the player comes near, and whether the reward is
        /// 25000, 100000 or 250000.
        /// </summary>
        public int Chooseenemynum;

        /// <summary>
        /// The vehicle of the current product mission: the car to deliver in missions 4 to 7, or
        /// the target to destroy in missions 1 to 3. Delivery selections delete the previous
        /// vehicle before spawning a new one. OnTick deletes the vehicle on delivery and drops the
        /// reference when a target dies.
        /// </summary>
        public Vehicle VehicleId;
        /// <summary>
        /// Gates the whole product-mission block in OnTick. Every product mission sets it, and it
        /// is cleared when the mission completes or the player dies.
        /// </summary>
        public bool VehicleSetup;
        /// <summary>
        /// Spawn point of the mission vehicle. Deliveries use a fixed spot about 31 units from
        /// BuyMarker, and target missions use one of five points drawn at random.
        /// </summary>
        Vector3 VehicleLoc;

        /// <summary>
        /// Each field is replaced by a new instance on every mission selection, and one number is
        /// drawn from it.
        /// </summary>
        System.Random randomvehicle;
        System.Random randomlocation;

        /// <summary>
        /// Vehicle name shown in the mission notifications. It is set next to each model choice and
        /// read only by those notifications.
        /// </summary>
        public string carid;

        /// <summary>
        /// The running product mission, 1 to 7, which OnTick branches on. Missions 1 to 3 reward
        /// the destruction of VehicleId, and missions 4 to 7 reward reaching Deliverypoint.
        /// </summary>
        public int vehiclemissionid;

        /// <summary>
        /// Whether reaching Deliverypoint completes the delivery. For missions 5 to 7, OnTick
        /// recomputes it on every tick as "the player has no wanted level", so the drop-off only
        /// counts once the police have been escaped.
        /// </summary>
        public bool setupdelivery;
        public Vector3 DeliveryMaker;
        /// <summary>
        /// Yellow key blip on the drop-off point. OnTick removes it when the delivery completes or
        /// the player dies.
        /// </summary>
        public Blip DeliveryLoc;

        /// <summary>
        /// Created once in SetupMarker and removed in Dispose.
        /// </summary>
        public Blip businessBlip;

        /// <summary>
        /// Drop-off point for the delivery missions. It is one of the same five points that the
        /// target missions use as spawn points.
        /// </summary>
        public Vector3 Deliverypoint;

        /// <summary>
        /// Arms the one-time police ambush of missions 5 to 7. OnTick clears it in the same tick
        /// that the ambush fires, so it fires once per mission.
        /// </summary>
        public bool setupwantedfordelivery;

        /// <summary>
        /// Counts the ticks since the ambush was armed. It restarts at 0 when a mission starts and
        /// is compared with triggerwanted.
        /// </summary>
        public int waittimeforwanted;

        /// <summary>
        /// RandomWanted picks the wanted level when the ambush fires, and randomwantedwait picks
        /// the tick at which it fires.
        /// </summary>
        System.Random RandomWanted;
        System.Random randomwantedwait;

        /// <summary>
        /// The tick count at which the ambush fires, drawn at mission start. OnTick raises the
        /// counter by exactly 1 before each equality test, starting from 0, so every drawn value of
        /// 100 or more is hit once, as long as the mission is still running.
        /// </summary>
        private int triggerwanted;

        /// <summary>
        /// Purchase flags, 0 or 1, one per garage vehicle, saved under Setup with the same key
        /// names. When deciding whether a purchase is allowed, the garage handlers read the saved
        /// value through Config.GetValue and use these fields only as the fallback.
        /// </summary>
        public int HexerBought;
        public int AvurusBought;
        public int ChimeaBought;
        public int SanctusBought;
        public int InnovationBought;
        public int lccdaemonBought;
        public int DaemonBought;
        public int NightbladeBought;
        public int WolfsbaneBought;
        public int ratbikebought;
        public int duneBought;
        public int DuneLoaderBought;
        public int SlamvanBought;
        public int ZombieCBought;
        public int ZombieBBought;

        /// <summary>
        /// Tracks the ped spawned at BuyMarker. OnTick creates it once when the player comes within
        /// 100 units and deletes it beyond 101 units, and createdPed stops it from being spawned
        /// again on every tick in between.
        /// </summary>
        public bool createdPed;
        public Ped ClayPed;

        /// <summary>
        /// 0 or 1. The second-business menu sets it and saves it as Setup/PurchasedSecondBusiness.
        /// </summary>
        public int PurchasedSecondBusiness;

        public int UseCustomWaitTime;

        /// <summary>
        /// The amount shown as "Annual Gain" in notifications. It is set by the level table in
        /// LoadIniFile and by each upgrade.
        /// </summary>
        public float increaseGain;

        /// <summary>
        /// Menus and handlers are built before the ini is loaded. The handlers read Config and the
        /// fields only when an item is selected, so loading afterwards still gives them the
        /// restored values. Interval = 1 asks the script host to run OnTick as often as it can, so
        /// every counter in this class counts ticks, not seconds.
        /// </summary>
        public BikeBusinessScript()
        {
            Setup();
            Tick += OnTick;
            KeyDown += OnKeyDown;
            Interval = 1;

            // Every later Config.Save writes back to this same file. The keys that LoadIniFile
            // reads are the keys the handlers write.
            LoadIniFile("scripts//MethBusiness//Main.ini");
        }
        /// <summary>
        /// The order matters here. BuyMarker must be set before SetupMarker reads it, and the five
        /// submenus must exist before the Setup* methods attach their nested menus and items to
        /// them.
        /// </summary>
        void Setup()
        {
            BuyMarker = new Vector3(1313.79F, 4367.51F, 41.16F);
            SetupMarker();
            modMenuPool = new MenuPool();
            mainMenu = new UIMenu("Biker Buisness", "Select an Option");

            modMenuPool.Add(mainMenu);
            PurchaseOptions = modMenuPool.AddSubMenu(mainMenu, "Purchase Options");
            ProductStock = modMenuPool.AddSubMenu(mainMenu, "Product Options");
            Missions = modMenuPool.AddSubMenu(mainMenu, "Missions");
            BikesGarage = modMenuPool.AddSubMenu(mainMenu, "Bikes Shop");
            WeaponsShop = modMenuPool.AddSubMenu(mainMenu, "WeaponsShop");

            Setupbuisness();
            SetupGarage();
            SetupProduct();
            SetupMissions();
            SetupWeaponsShop();

        }
        /// <summary>
        /// Adds a Weapons and an Ammo submenu under WeaponsShop. Every purchase compares the
        /// player's money with the price using a strict greater-than, so a balance exactly equal to
        /// the price is refused with a notification. On success the price is subtracted before the
        /// weapon or ammo is given.
        /// </summary>
        private void SetupWeaponsShop()
        {

            UIMenu weaponsMenu = modMenuPool.AddSubMenu(WeaponsShop, "Weapons");


            UIMenuItem DBS = new UIMenuItem("Double Barrel Shotgun: $15,450");
            weaponsMenu.AddItem(DBS);

            UIMenuItem Autoshotgun = new UIMenuItem("Sweeper Shotgun: $14,900");
            weaponsMenu.AddItem(Autoshotgun);

            UIMenuItem CGrenadeLauncher = new UIMenuItem("Compact Grenade Launcher: $45,000");
            weaponsMenu.AddItem(CGrenadeLauncher);

            UIMenuItem CRifle = new UIMenuItem("Compact Rifle: $14,650");
            weaponsMenu.AddItem(CRifle);

            UIMenu ammoMenu = modMenuPool.AddSubMenu(WeaponsShop, "Ammo");

            UIMenuItem ShotgunShells = new UIMenuItem("Shotgun Shells x24: $96");
            ammoMenu.AddItem(ShotgunShells);

            // The selected item is compared against the item references captured when the menu was
            // built. The four checks are separate ifs, but a given item can match only one of
            // them.
            weaponsMenu.OnItemSelect += (sender, item, index) =>
            {
                if (item == CRifle)
                {
                    if (Game.Player.Money > 14650)
                    {
                        Game.Player.Money = Game.Player.Money - 14650;
                        // Gives the rifle with 300 rounds. Both flags are true, so the weapon is
                        // equipped at once.
                        Game.Player.Character.Weapons.Give(WeaponHash.CompactRifle, 300, true, true);



                    }
                    else
                    {
                        UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this weapon");

                    }

                }
                if (item == Autoshotgun)
                {

                    if (Game.Player.Money > 14900)
                    {
                        Game.Player.Money = Game.Player.Money - 14900;
                        Game.Player.Character.Weapons.Give(WeaponHash.AutoShotgun, 300, true, true);



                    }
                    else
                    {
                        UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this weapon");

                    }

                }
                if (item == CGrenadeLauncher)
                {
                    if (Game.Player.Money > 45000)
                    {
                        Game.Player.Money = Game.Player.Money - 45000;
                        // The grenade launcher comes with 20 rounds instead of the 300 the other
                        // weapons get.
                        Game.Player.Character.Weapons.Give(WeaponHash.CompactGrenadeLauncher, 20, true, true);



                    }
                    else
                    {
                        UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this weapon");

                    }

                }
                if (item == DBS)
                {
                    if (Game.Player.Money > 15450)
                    {
                        Game.Player.Money = Game.Player.Money - 15450;
                        Game.Player.Character.Weapons.Give(WeaponHash.DoubleBarrelShotgun, 300, true, true);



                    }
                    else
                    {
                        UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this weapon");

                    }

                }


            };
            // The only ammo item is a pack of 24 shotgun shells. The handler credits 96 rounds to
            // whichever weapon is current after the shotgun has been given.
            ammoMenu.OnItemSelect += (sender, item, index) =>
            {

                if (item == ShotgunShells)
                {
                    if (Game.Player.Money > 96)
                    {
                        Game.Player.Money = Game.Player.Money - 96;
                        // The shotgun is given with zero ammo and the equip flag set, so it
                        // becomes the current weapon. The next two lines then add the 96 rounds to
                        // it, not to whatever the player was holding before.
                        Game.Player.Character.Weapons.Give(WeaponHash.DoubleBarrelShotgun, 0, true, true);
                        currentWeapon = Game.Player.Character.Weapons.Current;
                        currentWeapon.Ammo = (currentWeapon.Ammo + 96);


                    }
                    else
                    {
                        UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this weapon");

                    }

                }

            };





        }

        /// <summary>
        /// Runs when the script is unloaded. Only the business blip is removed here. The ped, the
        /// mission blips and the spawned vehicles are not touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check covers disposal before SetupMarker created the blip.
                if (businessBlip != null) businessBlip.Remove();

            }
        }
        /// <summary>
        /// Places the business blip at BuyMarker. IsShortRange keeps it on the minimap only while
        /// the player is near it.
        /// </summary>
        void SetupMarker()
        {

            businessBlip = World.CreateBlip(BuyMarker);
            businessBlip.Sprite = BlipSprite.Marijuana;
            businessBlip.Name = "Biker's Business";
            businessBlip.IsShortRange = true;


        }


        /// <summary>
        /// Each GetValue call passes the field's current value as its default. A missing key
        /// therefore leaves the field as it was: 3200 for WaitTime, and 0 or the enum default for
        /// the others.
        /// </summary>
        private void LoadIniFile(String iniName)
        {
            try
            {
                Config = ScriptSettings.Load(iniName);

                Key1 = Config.GetValue("Configurations", "Key1", Key1);
                purchaselvl = Config.GetValue("Setup", "BuisnessLevel", purchaselvl);
                // Ownership is not stored on its own. It is derived from the level, so a saved
                // level of 0 loads as not owned.
                bought = purchaselvl >= 1;
                stockscount = Config.GetValue("Setup", "stockslevel", stockscount);
                stocksvalue = Config.GetValue("Setup", "StocksValue", stocksvalue);
                waittime = Config.GetValue("Setup", "WaitTime", waittime);
                HexerBought = Config.GetValue("Setup", "HexerBought", HexerBought);
                AvurusBought = Config.GetValue("Setup", "AvurusBought", AvurusBought);
                ChimeaBought = Config.GetValue("Setup", "ChimeaBought", ChimeaBought);
                SanctusBought = Config.GetValue("Setup", "SanctusBought", SanctusBought);
                InnovationBought = Config.GetValue("Setup", "InnovationBought", InnovationBought);
                lccdaemonBought = Config.GetValue("Setup", "lccdaemonBought", lccdaemonBought);
                DaemonBought = Config.GetValue("Setup", "DaemonBought", DaemonBought);
                NightbladeBought = Config.GetValue("Setup", "NightbladeBought", NightbladeBought);
                WolfsbaneBought = Config.GetValue("Setup", "WolfsbaneBought", WolfsbaneBought);
                ratbikebought = Config.GetValue("Setup", "ratbikebought", ratbikebought);
                duneBought = Config.GetValue("Setup", "duneBought", duneBought);
                DuneLoaderBought = Config.GetValue("Setup", "DuneLoaderBought", DuneLoaderBought);
                SlamvanBought = Config.GetValue("Setup", "SlamvanBought", SlamvanBought);
                ZombieCBought = Config.GetValue("Setup", "ZombieCBought", ZombieCBought);
                ZombieBBought = Config.GetValue("Setup", "ZombieBBought", ZombieBBought);
                PurchasedSecondBusiness = Config.GetValue("Setup", "PurchasedSecondBusiness", PurchasedSecondBusiness);
                UseCustomWaitTime = Config.GetValue("Setup", "UseCustomWaitTime", UseCustomWaitTime);


                // The level table. Capacity grows by 20 per level, so level 4 gives maxstocks 80,
                // and profitMargin and increaseGain rise with each level. Levels 0 and above 21
                // match no block and leave all three at 0. LoadIniFile runs once, before any of
                // them has been set.
                if (purchaselvl == 1)
                {
                    maxstocks = 20;
                    profitMargin = 1.2f;
                    increaseGain = 75000;

                }
                if (purchaselvl == 2)
                {
                    maxstocks = 40;
                    profitMargin = 2.25f;
                    increaseGain = 125000;
                }
                if (purchaselvl == 3)
                {
                    maxstocks = 60;
                    profitMargin = 4f;
                    increaseGain = 245000;
                }
                if (purchaselvl == 4)
                {
                    maxstocks = 80;
                    profitMargin = 5.9f;
                    increaseGain = 445000;
                }
                if (purchaselvl == 5)
                {
                    maxstocks = 100;
                    profitMargin = 7f;
                    increaseGain = 755000;
                }
                if (purchaselvl == 6)
                {
                    maxstocks = 120;
                    profitMargin = 9f;
                    increaseGain = 950000;
                }
                if (purchaselvl == 7)
                {
                    maxstocks = 140;
                    profitMargin = 10f;
                    increaseGain = 1000000;
                }
                if (purchaselvl == 8)
                {
                    maxstocks = 160;
                    profitMargin = 12.5f;
                    increaseGain = 1450000;
                }
                if (purchaselvl == 9)
                {
                    maxstocks = 180;
                    profitMargin = 15f;
                    increaseGain = 1750000;
                }
                if (purchaselvl == 10)
                {
                    maxstocks = 200;
                    profitMargin = 20f;
                    increaseGain = 1950000;
                }
                if (purchaselvl == 11)
                {
                    maxstocks = 220;
                    profitMargin = 25f;
                    increaseGain = 2000000;
                }
                if (purchaselvl == 12)
                {
                    maxstocks = 240;
                    profitMargin = 28f;
                    increaseGain = 2250000;
                }
                if (purchaselvl == 13)
                {
                    maxstocks = 260;
                    profitMargin = 30f;
                    increaseGain = 2450000;
                }
                if (purchaselvl == 14)
                {
                    maxstocks = 280;
                    profitMargin = 32.5f;
                    increaseGain = 2750000;
                }
                if (purchaselvl == 15)
                {
                    maxstocks = 300;
                    profitMargin = 35.8f;
                    increaseGain = 3000000;
                }
                if (purchaselvl == 16)
                {
                    maxstocks = 320;
                    profitMargin = 39f;
                    increaseGain = 3150000;
                }
                if (purchaselvl == 17)
                {
                    maxstocks = 340;
                    profitMargin = 40f;
                    increaseGain = 3375000;
                }
                if (purchaselvl == 18)
                {
                    maxstocks = 360;
                    profitMargin = 43.3f;
                    increaseGain = 3675000;
                }
                if (purchaselvl == 19)
                {
                    maxstocks = 380;
                    profitMargin = 45.2f;
                    increaseGain = 3950000;
                }
                if (purchaselvl == 20)
                {
                    maxstocks = 400;
                    profitMargin = 47.7f;
                    increaseGain = 4000000;
                }
                if (purchaselvl == 21)
                {
                    maxstocks = 420;
                    profitMargin = 50f;
                    increaseGain = 4250000;
                }



            }
            catch (Exception)
            {
                UI.Notify("~r~Error~w~: Config.ini Failed To Load.");
            }
        }

        /// <summary>
        /// Trades money for stock. A purchase adds its price to stocksvalue and its units to
        /// stockscount, and selling turns the whole stocksvalue back into cash. Each change is
        /// saved at once under the same keys that LoadIniFile reads.
        /// </summary>
        private void SetupProduct()
        {
            UIMenu productMenu = modMenuPool.AddSubMenu(ProductStock, "Buy/Sell Product");


            UIMenuItem BuyX10 = new UIMenuItem("Buy X10: +250000");
            productMenu.AddItem(BuyX10);

            UIMenuItem Buy = new UIMenuItem("Buy X1: +25000");
            productMenu.AddItem(Buy);

            UIMenuItem Sell = new UIMenuItem("Sell - All Stocks");
            productMenu.AddItem(Sell);

            UIMenuItem Show = new UIMenuItem("Show Product Value/Count");
            productMenu.AddItem(Show);



            // One handler serves all four items. It uses separate if statements that compare the
            // selection against the captured items.
            productMenu.OnItemSelect += (sender, item, index) =>
            {

                if (item == Show)
                {
                    UI.Notify("Clay: Here is where we are at");
                    UI.Notify("Level: " + purchaselvl + "/10");
                    UI.Notify("Max Stocks: " + maxstocks);
                    UI.Notify("Annual Gain: $" + increaseGain);
                    UI.Notify("Stock Value: $" + stocksvalue);


                };

                if (item == BuyX10)
                {
                    // The test is strict less-than after adding 10. With maxstocks 20, a count of
                    // 9 may buy (9 + 10 = 19), but a count of 10 gets the full message, because 20
                    // is not below 20.
                    if (stockscount + 10 < maxstocks)
                    {
                        if (Game.Player.Money > 250000)

                        {
                            Game.Player.Money = Game.Player.Money - 250000;
                            // The value rises by exactly the money paid, 25000 per unit, so buying
                            // and then selling returns the same cash.
                            stocksvalue += 250000;
                            stockscount += 10;

                            Config.SetValue("Setup", "stockslevel", stockscount);
                            Config.SetValue("Setup", "StocksValue", stocksvalue);
                            Config.Save();
                            UI.Notify("Clay: ok i can deal with that, one new container of product");
                            UI.Notify("Stocks Avalable: " + stockscount);
                        }
                    }
                    else
                    {
                        UI.Notify("Clay: Sorry Boss, were full, we canot store any more stocks, please sell stocks or upgrade ");

                    }

                }

                if (item == Buy)
                {
                    // Full means exactly maxstocks here. Single buys raise the count one at a
                    // time, so with maxstocks 20 and 19 held, one more is allowed and the next one
                    // is refused.
                    if (stockscount != maxstocks)
                    {
                        if (Game.Player.Money > 25000)
                        { Game.Player.Money = Game.Player.Money - 25000;
                            stocksvalue += 25000;
                            stockscount += 1;
                            Config.SetValue("Setup", "stockslevel", stockscount);
                            Config.SetValue("Setup", "StocksValue", stocksvalue);
                            Config.Save();
                            UI.Notify("Clay: ok i can deal with that, one new container of product");
                            UI.Notify("Stocks Avalable: " + stockscount);

                        }
                    }
                    else
                    {

                        UI.Notify("Clay: Sorry Boss, were full, we canot store any more stocks, please sell stocks or upgrade ");
                    }

                };

                if (item == Sell)
                {

                    UI.Notify("Clay: ok i can deal with that, selling all product avalable");
                    // The float value is cast to int, which drops any fraction before the value is
                    // added to the money. Both counters are then reset and saved. Selling with
                    // nothing stored adds 0.
                    Game.Player.Money = Game.Player.Money + (int)stocksvalue;
                    stocksvalue = 0;
                    stockscount = 0;
                    Config.SetValue("Setup", "stockslevel", stockscount);
                    Config.SetValue("Setup", "StocksValue", stocksvalue);
                    Config.Save();

                };

            };

        }
        /// <summary>
        /// Builds two mission menus. Product missions spawn a vehicle and set vehiclemissionid,
        /// VehicleSetup and the blips. Assassination missions spawn a ped and set EnemySetup and
        /// Chooseenemynum. Nothing here pays out: OnTick watches these fields and grants the reward
        /// when the target vehicle dies, the drop-off is reached or the ped dies.
        /// </summary>
        private void SetupMissions()
        {

            UIMenu assassinationMissions = modMenuPool.AddSubMenu(Missions, "Assassination Missions");

            UIMenuItem Mission1 = new UIMenuItem("Mission 1: pay out = 25000");
            assassinationMissions.AddItem(Mission1);

            UIMenuItem Mission2 = new UIMenuItem("Mission 1: pay out = 100000");
            assassinationMissions.AddItem(Mission2);
            UIMenuItem Mission3 = new UIMenuItem("Mission 1: pay out = 250000");
            assassinationMissions.AddItem(Mission3);


            UIMenu productMissions = modMenuPool.AddSubMenu(Missions, "Product Missions");

            UIMenuItem Mission1p = new UIMenuItem("Mission 1 Target : + 25,000 Stock Value");
            productMissions.AddItem(Mission1p);

            UIMenuItem Mission2p = new UIMenuItem("Mission 2 Target: + 75,000 Stock Value");
            productMissions.AddItem(Mission2p);

            UIMenuItem Mission3p = new UIMenuItem("Mission 3 Target: + 250,000 Stock Value");
            productMissions.AddItem(Mission3p);

            UIMenuItem Mission4p = new UIMenuItem("Mission 4 Delivery: + 25,000 Stock Value");
            productMissions.AddItem(Mission4p);

            UIMenuItem Mission5p = new UIMenuItem("Mission 5 Delivery: + 75,000 Stock Value");
            productMissions.AddItem(Mission5p);

            UIMenuItem Mission6p = new UIMenuItem("Mission 6 Delivery: + 125,000 Stock Value");
            productMissions.AddItem(Mission6p);

            UIMenuItem Mission7p = new UIMenuItem("Mission 7 Delivery: + 250,000 Stock Value");
            productMissions.AddItem(Mission7p);


            // Each branch fully overwrites the shared mission fields. Selecting a new product
            // mission while one is running replaces the running one.
            productMissions.OnItemSelect += (sender, item, index) =>
            {

                // Delivery missions 4 to 7 all follow one pattern. Each picks a drop-off, replaces
                // any previous mission vehicle with an empty one near the business, marks the
                // drop-off and arms the checks that OnTick runs. Missions 5 to 7 also arm the
                // police ambush, and the wait range and the wanted level differ between them.
                if (item == Mission7p)
                {
                    vehiclemissionid = 7;

                    randomlocation = new System.Random();
                    // Random.Next excludes its upper bound, so this gives 1 to 5, and exactly one
                    // of the five drop-off blocks below runs.
                    int location = randomlocation.Next(1, 6);
                    VehicleLoc = new Vector3(1313f, 4336f, 39f);
                    // The old vehicle is deleted first so that only one mission vehicle is alive.
                    // VehicleId is reassigned below.
                    if (VehicleId != null)
                    {
                        VehicleId.Delete();
                    }

                    if (location == 1)
                    {
                        Deliverypoint = new Vector3(596.741f, 2737.84f, 41.4974f);
                    }
                    if (location == 2)
                    {
                        Deliverypoint = new Vector3(1041.741f, 2337f, 49.4974f);
                    }
                    if (location == 3)
                    {
                        Deliverypoint = new Vector3(3812.741f, 4463.84f, 3.5f);
                    }
                    if (location == 4)
                    {
                        Deliverypoint = new Vector3(2420.741f, 4982.02f, 45.5f);
                    }
                    if (location == 5)
                    {
                        Deliverypoint = new Vector3(386.907f, 3589f, 32.7f);
                    }

                    randomvehicle = new System.Random();
                    int vehicletype = randomvehicle.Next(1, 4);

                    // One number is drawn for the vehicle, from 1 to 3.
                    if (vehicletype == 1)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.DuneLoader, VehicleLoc);
                        VehicleId.IsDriveable = true;
                        carid = "Dune Loader";
                    }
                    if (vehicletype == 2)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.Dune, VehicleLoc);
                        VehicleId.IsDriveable = true;
                        carid = "Dune";

                    }
                    if (vehicletype == 3)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.Rebel, VehicleLoc);
                        VehicleId.IsDriveable = true;
                        carid = "Rusty Rebel";
                    }

                    // Turns on the mission block in OnTick, which from the next tick checks for
                    // player death and for arrival at the drop-off.
                    VehicleSetup = true;

                    // A delivery has no target, so any red target blip left over from an earlier
                    // mission is removed.
                    if (Enemy != null)
                    {
                        Enemy.Remove();
                    }

                    // OnTick removes this blip when the delivery completes or the player dies.
                    DeliveryLoc = World.CreateBlip(Deliverypoint);
                    DeliveryLoc.Sprite = BlipSprite.Key;
                    DeliveryLoc.Color = BlipColor.Yellow;
                    DeliveryLoc.Name = "Dilivery Point";

                    // Both random generators and the ambush counter are set up fresh, so every run
                    // of this mission draws its own ambush time.
                    setupdelivery = true;
                    RandomWanted = new System.Random();
                    randomwantedwait = new System.Random();
                    setupwantedfordelivery = true;
                    waittimeforwanted = 0;
                    // The ambush fires 300 to 1199 ticks after the mission starts, counted by
                    // OnTick. It then sets a wanted level, which keeps the delivery closed until
                    // the player escapes.
                    triggerwanted = randomwantedwait.Next(300, 1200);

                    UI.Notify("Clay : ok take this car to the location marked and we earn 250000 in stock value");
                    UI.Notify("Clay : id on car is a " + carid);
                    UI.Notify("Clay : The Car should be parked right next to you");





                }

                // Same pattern as mission 7, except for the ambush timing, the wanted level and
                // the 125000 reward.
                if (item == Mission6p)
                {
                    vehiclemissionid = 6;

                    randomlocation = new System.Random();
                    int location = randomlocation.Next(1, 6);
                    VehicleLoc = new Vector3(1313f, 4336f, 39f);
                    if (VehicleId != null)
                    {
                        VehicleId.Delete();
                    }

                    if (location == 1)
                    {
                        Deliverypoint = new Vector3(596.741f, 2737.84f, 41.4974f);
                    }
                    if (location == 2)
                    {
                        Deliverypoint = new Vector3(1041.741f, 2337f, 49.4974f);
                    }
                    if (location == 3)
                    {
                        Deliverypoint = new Vector3(3812.741f, 4463.84f, 3.5f);
                    }
                    if (location == 4)
                    {
                        Deliverypoint = new Vector3(2420.741f, 4982.02f, 45.5f);
                    }
                    if (location == 5)
                    {
                        Deliverypoint = new Vector3(386.907f, 3589f, 32.7f);
                    }

                    randomvehicle = new System.Random();
                    int vehicletype = randomvehicle.Next(1, 4);

                    if (vehicletype == 1)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.DuneLoader, VehicleLoc);
                        VehicleId.IsDriveable = true;
                        carid = "Dune Loader";
                    }
                    if (vehicletype == 2)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.Dune, VehicleLoc);
                        VehicleId.IsDriveable = true;
                        carid = "Dune";

                    }
                    if (vehicletype == 3)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.Rebel, VehicleLoc);
                        VehicleId.IsDriveable = true;
                        carid = "Rusty Rebel";
                    }

                    VehicleSetup = true;

                    if (Enemy != null)
                    {
                        Enemy.Remove();
                    }

                    DeliveryLoc = World.CreateBlip(Deliverypoint);
                    DeliveryLoc.Sprite = BlipSprite.Key;
                    DeliveryLoc.Color = BlipColor.Yellow;
                    DeliveryLoc.Name = "Dilivery Point";

                    setupdelivery = true;
                    RandomWanted = new System.Random();
                    randomwantedwait = new System.Random();
                    setupwantedfordelivery = true;
                    waittimeforwanted = 0;
                    // Mission 6 draws an ambush time of 100 to 399 ticks.
                    triggerwanted = randomwantedwait.Next(100, 400);

                    UI.Notify("Clay : ok take this car to the location marked and we earn 125000 in stock value");
                    UI.Notify("Clay : id on car is a " + carid);
                    UI.Notify("Clay : The Car should be parked right next to you");





                }
                // Same pattern as mission 7, except for the ambush timing, the wanted level and
                // the 75000 reward.
                if (item == Mission5p)
                {
                    vehiclemissionid = 5;

                    randomlocation = new System.Random();
                    int location = randomlocation.Next(1, 6);
                    VehicleLoc = new Vector3(1313f, 4336f, 39f);
                    if (VehicleId != null)
                    {
                        VehicleId.Delete();
                    }

                    if (location == 1)
                    {
                        Deliverypoint = new Vector3(596.741f, 2737.84f, 41.4974f);
                    }
                    if (location == 2)
                    {
                        Deliverypoint = new Vector3(1041.741f, 2337f, 49.4974f);
                    }
                    if (location == 3)
                    {
                        Deliverypoint = new Vector3(3812.741f, 4463.84f, 3.5f);
                    }
                    if (location == 4)
                    {
                        Deliverypoint = new Vector3(2420.741f, 4982.02f, 45.5f);
                    }
                    if (location == 5)
                    {
                        Deliverypoint = new Vector3(386.907f, 3589f, 32.7f);
                    }

                    randomvehicle = new System.Random();
                    int vehicletype = randomvehicle.Next(1, 4);

                    if (vehicletype == 1)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.DuneLoader, VehicleLoc);
                        VehicleId.IsDriveable = true;
                        carid = "Dune Loader";
                    }
                    if (vehicletype == 2)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.Dune, VehicleLoc);
                        VehicleId.IsDriveable = true;
                        carid = "Dune";

                    }
                    if (vehicletype == 3)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.Rebel, VehicleLoc);
                        VehicleId.IsDriveable = true;
                        carid = "Rusty Rebel";
                    }

                    VehicleSetup = true;

                    if (Enemy != null)
                    {
                        Enemy.Remove();
                    }

                    DeliveryLoc = World.CreateBlip(Deliverypoint);
                    DeliveryLoc.Sprite = BlipSprite.Key;
                    DeliveryLoc.Color = BlipColor.Yellow;
                    DeliveryLoc.Name = "Dilivery Point";

                    setupdelivery = true;
                    RandomWanted = new System.Random();
                    randomwantedwait = new System.Random();
                    setupwantedfordelivery = true;
                    waittimeforwanted = 0;
                    // Mission 5 draws an ambush time of 100 to 799 ticks.
                    triggerwanted = randomwantedwait.Next(100, 800);

                    UI.Notify("Clay : ok take this car to the location marked and we earn 75000 in stock value");
                    UI.Notify("Clay : id on car is a " + carid);
                    UI.Notify("Clay : The Car should be parked right next to you");





                }

                // The simplest delivery. No ambush is armed here, and OnTick's mission 4 branch
                // never checks the wanted level, so reaching the drop-off is enough.
                if (item == Mission4p)
                {
                    vehiclemissionid = 4;

                    randomlocation = new System.Random();
                    int location = randomlocation.Next(1, 6);
                    VehicleLoc = new Vector3(1313f, 4336f, 39f);
                    if (VehicleId != null)
                    {
                        VehicleId.Delete();
                    }

                    if (location == 1)
                    {
                        Deliverypoint = new Vector3(596.741f, 2737.84f, 41.4974f);
                    }
                    if (location == 2)
                    {
                        Deliverypoint = new Vector3(1041.741f, 2337f, 49.4974f);
                    }
                    if (location == 3)
                    {
                        Deliverypoint = new Vector3(3812.741f, 4463.84f, 3.5f);
                    }
                    if (location == 4)
                    {
                        Deliverypoint = new Vector3(2420.741f, 4982.02f, 45.5f);
                    }
                    if (location == 5)
                    {
                        Deliverypoint = new Vector3(386.907f, 3589f, 32.7f);
                    }

                    randomvehicle = new System.Random();
                    int vehicletype = randomvehicle.Next(1, 4);

                    if (vehicletype == 1)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.DuneLoader, VehicleLoc);
                        VehicleId.IsDriveable = true;
                        carid = "Dune Loader";
                    }
                    if (vehicletype == 2)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.Dune, VehicleLoc);
                        VehicleId.IsDriveable = true;
                        carid = "Dune";

                    }
                    if (vehicletype == 3)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.Rebel, VehicleLoc);
                        VehicleId.IsDriveable = true;
                        carid = "Rusty Rebel";
                    }

                    VehicleSetup = true;

                    if (Enemy != null)
                    {
                        Enemy.Remove();
                    }

                    DeliveryLoc = World.CreateBlip(Deliverypoint);
                    DeliveryLoc.Sprite = BlipSprite.Key;
                    DeliveryLoc.Color = BlipColor.Yellow;
                    DeliveryLoc.Name = "Dilivery Point";

                    // The flag is only set here. Nothing else touches it during mission 4 until
                    // the delivery completes.
                    setupdelivery = true;

                    UI.Notify("Clay : ok take this car to the location marked and we earn 25000 in stock value");
                    UI.Notify("Clay : id on car is a " + carid);
                    UI.Notify("Clay : The Car should be parked right next to you");





                }

                // Target missions 1 to 3 spawn the vehicle at one of the five points instead, and
                // OnTick rewards its destruction. Mission 3 draws one of three armoured vehicles
                // and spawns a driver who is told to drive to where the player stands at this
                // moment. The position is read once and not followed afterwards.
                if (item == Mission3p)
                {
                    vehiclemissionid = 3;

                    randomlocation = new System.Random();
                    int location = randomlocation.Next(1, 6);

                    if (location == 1)
                    {
                        VehicleLoc = new Vector3(596.741f, 2737.84f, 41.4974f);
                    }
                    if (location == 2)
                    {
                        VehicleLoc = new Vector3(1041.741f, 2337f, 49.4974f);
                    }
                    if (location == 3)
                    {
                        VehicleLoc = new Vector3(3812.741f, 4463.84f, 3.5f);
                    }
                    if (location == 4)
                    {
                        VehicleLoc = new Vector3(2420.741f, 4982.02f, 45.5f);
                    }
                    if (location == 5)
                    {
                        VehicleLoc = new Vector3(386.907f, 3589f, 32.7f);
                    }

                    randomvehicle = new System.Random();
                    // 1 to 3, one per armoured vehicle below.
                    int vehicletype = randomvehicle.Next(1, 4);

                    if (vehicletype == 1)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.Rhino, VehicleLoc);
                        VehicleId.CreatePedOnSeat(VehicleSeat.Driver, new Model(1430544400));
                        VehicleId.IsDriveable = true;
                        // The driving task gets the player's position as a fixed point, a speed of
                        // 80 and a stopping radius of 5.
                        VehicleId.GetPedOnSeat(VehicleSeat.Driver).Task.DriveTo(VehicleId, Game.Player.Character.Position, 5f, 80, 1);
                        carid = "Rhino Tank";
                    }
                    if (vehicletype == 2)
                    {
                        VehicleId = World.CreateVehicle(new Model(-1435527158), VehicleLoc);
                        VehicleId.CreatePedOnSeat(VehicleSeat.Driver, new Model(1430544400));
                        VehicleId.IsDriveable = true;
                        VehicleId.GetPedOnSeat(VehicleSeat.Driver).Task.DriveTo(VehicleId, Game.Player.Character.Position, 5f, 80, 1);
                        carid = "Khanjali Tank";

                    }
                    if (vehicletype == 3)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.APC, VehicleLoc);
                        VehicleId.CreatePedOnSeat(VehicleSeat.Driver, new Model(1430544400));
                        // Only the APC also gets a passenger, and the passenger is tasked to fight
                        // the player.
                        VehicleId.CreatePedOnSeat(VehicleSeat.Passenger, new Model(1430544400));
                        VehicleId.IsDriveable = true;
                        VehicleId.GetPedOnSeat(VehicleSeat.Driver).Task.DriveTo(VehicleId, Game.Player.Character.Position, 5f, 80, 1);
                        VehicleId.GetPedOnSeat(VehicleSeat.Passenger).Task.FightAgainst(Game.Player.Character);
                        carid = "APC";
                    }

                    // Turns on the mission block in OnTick, whose destruction check grants 250000
                    // in stock value for this mission.
                    VehicleSetup = true;

                    if (Enemy != null)
                    {
                        Enemy.Remove();
                    }

                    // The blip is placed at the spawn point and is not moved afterwards.
                    Enemy = World.CreateBlip(VehicleLoc);
                    Enemy.Sprite = BlipSprite.Tank;
                    Enemy.Color = BlipColor.Red;
                    Enemy.Name = "Tank";
                    UI.Notify("Clay : ok we got an enemy vehicle, destory it and we earn 25000 in stock value");
                    UI.Notify("Clay id on car is a " + carid);
                }
                // Mission 1 spawns one of seven vehicles with nobody aboard and leaves it parked
                // at the spawn point, so the player only has to reach it and destroy it.
                if (item == Mission1p)
                {
                    vehiclemissionid = 1;

                    randomlocation = new System.Random();
                    int location = randomlocation.Next(1, 6);
                    if (location == 1)
                    {
                        VehicleLoc = new Vector3(596.741f, 2737.84f, 41.4974f);
                    }
                    if (location == 2)
                    {
                        VehicleLoc = new Vector3(1041.741f, 2337f, 49.4974f);
                    }
                    if (location == 3)
                    {
                        VehicleLoc = new Vector3(3812.741f, 4463.84f, 3.5f);
                    }
                    if (location == 4)
                    {
                        VehicleLoc = new Vector3(2420.741f, 4982.02f, 45.5f);
                    }
                    if (location == 5)
                    {
                        VehicleLoc = new Vector3(386.907f, 3589f, 32.7f);
                    }

                    randomvehicle = new System.Random();
                    // The exclusive upper bound gives 1 to 7, one per vehicle below.
                    int vehicletype = randomvehicle.Next(1, 8);

                    if (vehicletype == 1)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.Gargoyle, VehicleLoc);
                        carid = "Gargoyle";
                    }
                    if (vehicletype == 2)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.Dune3, VehicleLoc);
                        carid = "Dune FAV";

                    }
                    if (vehicletype == 3)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.DuneLoader, VehicleLoc);
                        carid = "Dune Loader";
                    }
                    if (vehicletype == 4)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.Rebel, VehicleLoc);
                        carid = "Rusty Rebel";
                    }
                    if (vehicletype == 5)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.Innovation, VehicleLoc);
                        carid = "Innovation";
                    }
                    if (vehicletype == 6)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.Slamvan2, VehicleLoc);
                        carid = "LCC Slamvan";
                    }
                    if (vehicletype == 7)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.Hotknife, VehicleLoc);
                        carid = "Hotknife";
                    }
                    // Turns on OnTick's destruction check, which grants 25000 in stock value for
                    // mission 1.
                    VehicleSetup = true;

                    if (Enemy != null)
                    {
                        Enemy.Remove();
                    }


                    Enemy = World.CreateBlip(VehicleLoc);
                    Enemy.Sprite = BlipSprite.GunCar;
                    Enemy.Color = BlipColor.Red;
                    Enemy.Name = "Enemy Car";
                    UI.Notify("Clay : ok we got an enemy vehicle, destory it and we earn 25000 in stock value");
                    UI.Notify("Clay id on car is a " + carid);



                }
                // Mission 2 uses the same seven vehicles, each with a driver who is told to flee
                // from the player, so the target starts moving away as soon as it spawns.
                if (item == Mission2p)
                {
                    vehiclemissionid = 2;

                    randomlocation = new System.Random();
                    int location = randomlocation.Next(1, 6);

                    if (location == 1)
                    {
                        VehicleLoc = new Vector3(596.741f, 2737.84f, 41.4974f);
                    }
                    if (location == 2)
                    {
                        VehicleLoc = new Vector3(1041.741f, 2337f, 49.4974f);
                    }
                    if (location == 3)
                    {
                        VehicleLoc = new Vector3(3812.741f, 4463.84f, 3.5f);
                    }
                    if (location == 4)
                    {
                        VehicleLoc = new Vector3(2420.741f, 4982.02f, 45.5f);
                    }
                    if (location == 5)
                    {
                        VehicleLoc = new Vector3(386.907f, 3589f, 32.7f);
                    }

                    randomvehicle = new System.Random();
                    int vehicletype = randomvehicle.Next(1, 8);

                    if (vehicletype == 1)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.Gargoyle, VehicleLoc);
                        VehicleId.CreatePedOnSeat(VehicleSeat.Driver, new Model(1430544400));
                        VehicleId.IsDriveable = true;
                        // Fleeing is relative to the player character, so the driver keeps
                        // reacting to where the player is.
                        VehicleId.GetPedOnSeat(VehicleSeat.Driver).Task.FleeFrom(Game.Player.Character);
                        carid = "Gargoyle";
                    }
                    if (vehicletype == 2)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.Dune3, VehicleLoc);
                        VehicleId.CreatePedOnSeat(VehicleSeat.Driver, new Model(1430544400));
                        VehicleId.IsDriveable = true;
                        VehicleId.GetPedOnSeat(VehicleSeat.Driver).Task.FleeFrom(Game.Player.Character);
                        carid = "Dune FAV";

                    }
                    if (vehicletype == 3)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.DuneLoader, VehicleLoc);
                        VehicleId.CreatePedOnSeat(VehicleSeat.Driver, new Model(1430544400));
                        VehicleId.IsDriveable = true;
                        VehicleId.GetPedOnSeat(VehicleSeat.Driver).Task.FleeFrom(Game.Player.Character);
                        carid = "Dune Loader";
                    }
                    if (vehicletype == 4)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.Rebel, VehicleLoc);
                        VehicleId.CreatePedOnSeat(VehicleSeat.Driver, new Model(1430544400));
                        VehicleId.IsDriveable = true;
                        VehicleId.GetPedOnSeat(VehicleSeat.Driver).Task.FleeFrom(Game.Player.Character);
                        carid = "Rusty Rebel";
                    }
                    if (vehicletype == 5)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.Innovation, VehicleLoc);
                        VehicleId.CreatePedOnSeat(VehicleSeat.Driver, new Model(1430544400));
                        VehicleId.IsDriveable = true;
                        VehicleId.GetPedOnSeat(VehicleSeat.Driver).Task.FleeFrom(Game.Player.Character);
                        carid = "Innovation";
                    }
                    if (vehicletype == 6)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.Slamvan2, VehicleLoc);
                        VehicleId.CreatePedOnSeat(VehicleSeat.Driver, new Model(1430544400));
                        VehicleId.IsDriveable = true;
                        VehicleId.GetPedOnSeat(VehicleSeat.Driver).Task.FleeFrom(Game.Player.Character);
                        carid = "LCC Slamvan";
                    }
                    if (vehicletype == 7)
                    {
                        VehicleId = World.CreateVehicle(VehicleHash.Hotknife, VehicleLoc);
                        VehicleId.CreatePedOnSeat(VehicleSeat.Driver, new Model(1430544400));
                        VehicleId.IsDriveable = true;
                        VehicleId.GetPedOnSeat(VehicleSeat.Driver).Task.FleeFrom(Game.Player.Character);
                        carid = "Hotknife";
                    }
                    VehicleSetup = true;

                    if (Enemy != null)
                    {
                        Enemy.Remove();
                    }


                    // The blip is created at the vehicle's spawn position and is not attached to
                    // the vehicle.
                    Enemy = World.CreateBlip(VehicleId.Position);
                    Enemy.Sprite = BlipSprite.GunCar;
                    Enemy.Position = VehicleId.Position;
                    Enemy.Color = BlipColor.Red;
                    Enemy.Name = "Enemy Car";
                    UI.Notify("Clay : ok we got an enemy vehicle, destory it and we earn 75000 in stock value");
                    UI.Notify("Clay id on car is a " + carid);



                }
            };



            // Each assassination mission spawns one wandering ped at a fixed spot and marks it.
            // When OnTick sees the ped dead, it adds the cash directly to the player's money,
            // whereas product missions add to stocksvalue.
            assassinationMissions.OnItemSelect += (sender, item, index) =>
            {

                if (item == Mission1)
                {
                    // The previous target blip is removed first, so starting a new contract
                    // replaces the marker of any running one.
                    if (Enemy != null)
                    {
                        Enemy.Remove();
                    }
                    EnemyLoc = new Vector3(-486.84f, 263f, 83f);
                    EnemyPed = World.CreatePed(new Model(-1111799518), EnemyLoc);
                    EnemyPed.Task.WanderAround();

                    Enemy = World.CreateBlip(EnemyPed.Position);
                    Enemy.Sprite = BlipSprite.Enemy;
                    Enemy.Color = BlipColor.Red;
                    EnemySetup = true;
                    Enemy.Name = "Enemy Ped";
                    UI.Notify("Clay: OK i got an easy target, $25000 pay out");
                    // Set last, after the ped and the blip exist. OnTick reads it together with
                    // EnemyPed when it pays out.
                    Chooseenemynum = 1;

                }

                if (item == Mission2)
                {
                    if (Enemy != null)
                    {
                        Enemy.Remove();
                    }
                    EnemyLoc = new Vector3(-1715.58f, -219.9f, 57.94f);
                    EnemyPed = World.CreatePed(new Model(-1111799518), EnemyLoc);
                    EnemyPed.Task.WanderAround();
                    // The second target is armed with an SMG. OnTick also makes targets 2 and 3
                    // fight back once the player is within 100 units.
                    EnemyPed.Weapons.Give(WeaponHash.SMG, 9999, true, true);
                    Enemy = World.CreateBlip(EnemyPed.Position);
                    Enemy.Sprite = BlipSprite.Enemy;
                    Enemy.Color = BlipColor.Red;
                    EnemySetup = true;
                    Enemy.Name = "Enemy Ped";
                    UI.Notify("Clay: OK i got an easy target, $100000 pay out");
                    Chooseenemynum = 2;


                }

                if (item == Mission3)
                {

                    if (Enemy != null)
                    {
                        Enemy.Remove();
                    }
                    EnemyLoc = new Vector3(-0.17f, -303.9f, 45.94f);
                    EnemyPed = World.CreatePed(PedHash.Clay, EnemyLoc);
                    EnemyPed.Task.WanderAround();
                    // Gives the third target a weapon through the native call, using a raw weapon
                    // hash, with ammo and both equip flags set.
                    Function.Call(Hash.GIVE_WEAPON_TO_PED, EnemyPed, 3686625920u, 999999, true, true);


                    Enemy = World.CreateBlip(EnemyPed.Position);
                    Enemy.Sprite = BlipSprite.Enemy;
                    Enemy.Color = BlipColor.Red;
                    EnemySetup = true;
                    Enemy.Name = "Enemy Ped";
                    UI.Notify("Clay: OK i got an medium target, $250000 pay out");
                    Chooseenemynum = 3;




                }



            };


        }

        /// <summary>
        /// Sells each vehicle once. A purchase spawns the vehicle 25 units ahead of the player,
        /// sets its flag to 1 and saves it. Every branch first reads the saved flag from Config,
        /// with the field as fallback, and buying is allowed only while that flag is 0.
        /// </summary>
        private void SetupGarage()
        {

            UIMenu bikes = modMenuPool.AddSubMenu(BikesGarage, "Bikes");

            UIMenu cars = modMenuPool.AddSubMenu(BikesGarage, "Cars");




            UIMenuItem Avarus = new UIMenuItem("Avarus : $116,000, " + AvurusBought);
            bikes.AddItem(Avarus);

            UIMenuItem Hexer = new UIMenuItem("Hexer: $15,000, Stock: " + HexerBought);
            bikes.AddItem(Hexer);

            UIMenuItem Chimera = new UIMenuItem("Chimera: $210,000, Stock: " + ChimeaBought);
            bikes.AddItem(Chimera);

            UIMenuItem Sanctus = new UIMenuItem("Sanctus: $1,995,000, Stock: " + SanctusBought);
            bikes.AddItem(Sanctus);

            UIMenuItem inovation = new UIMenuItem("Innovation: $92,500, Stock: " + InnovationBought);
            bikes.AddItem(inovation);

            UIMenuItem Daemon = new UIMenuItem("Daemon : $145,000, Stock: " + DaemonBought);
            bikes.AddItem(Daemon);

            UIMenuItem LccDaemon = new UIMenuItem("Lcc Daemon : $45,000, Stock: " + lccdaemonBought);
            bikes.AddItem(LccDaemon);

            UIMenuItem NightBlade = new UIMenuItem("NightBlade : $100,000, Stock: " + NightbladeBought);
            bikes.AddItem(NightBlade);

            UIMenuItem RatBike = new UIMenuItem("RatBike : $48,000, Stock: " + ratbikebought);
            bikes.AddItem(RatBike);



            UIMenuItem Wolfsbane = new UIMenuItem("Wolfsbane : $95,000, Stock: " + WolfsbaneBought);
            bikes.AddItem(Wolfsbane);

            UIMenuItem ZombieB = new UIMenuItem("Zombie Bobber : $99,000, Stock: " + ZombieBBought);
            bikes.AddItem(ZombieB);

            UIMenuItem ZombieC = new UIMenuItem("Zombie Chopper : $122,000, Stock: " + ZombieCBought);
            bikes.AddItem(ZombieC);

            UIMenuItem Dune = new UIMenuItem("Dune : $12,000, Stock: " + duneBought);
            cars.AddItem(Dune);



            UIMenuItem DuneLoader = new UIMenuItem("Dune Loader : $14,000, Stock: " + DuneLoaderBought);
            cars.AddItem(DuneLoader);

            UIMenuItem Slamvan = new UIMenuItem("Lost Slamvan : 22,000, Stock: " + SlamvanBought);
            cars.AddItem(Slamvan);



            // Each vehicle block runs on every selection. The flag check comes first and the item
            // comparison sits inside it, so the price is charged only when the flag is 0 and the
            // selected item matches.
            cars.OnItemSelect += (sender, item, index) =>
            {

                if (Config.GetValue("Setup", "SlamvanBought", SlamvanBought) == 0)
                {
                    if (item == Slamvan)
                    {
                        if (Game.Player.Money > 22000)
                        {
                            Game.Player.Money = Game.Player.Money - 22000;
                            // GetOffsetInWorldCoords turns (0, 25, 0) in the character's own frame
                            // into a world point 25 units in front of the character, so the
                            // vehicle does not spawn on top of the player.
                            World.CreateVehicle(VehicleHash.Slamvan2, Game.Player.Character.GetOffsetInWorldCoords(new Vector3(0, 25f, 0)));
                            SlamvanBought = 1;
                            // The flag is written to Config before Save, so the GetValue check at
                            // the top of this block sees 1 on the next selection.
                            Config.SetValue("Setup", "SlamvanBought", SlamvanBought);
                            Config.Save();
                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this bike");
                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: ok Boss, heres your ride free of charge");
                }
                if (Config.GetValue("Setup", "DuneLoaderBought", DuneLoaderBought) == 0)
                {
                    if (item == DuneLoader)
                    {
                        if (Game.Player.Money > 14000)
                        {
                            Game.Player.Money = Game.Player.Money - 14000;
                            World.CreateVehicle(VehicleHash.DuneLoader, Game.Player.Character.GetOffsetInWorldCoords(new Vector3(0, 25f, 0)));
                            DuneLoaderBought = 1;
                            Config.SetValue("Setup", "DuneLoaderBought", DuneLoaderBought);
                            Config.Save();
                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this bike");
                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: ok Boss, heres your ride free of charge");
                }
                if (Config.GetValue("Setup", "duneBought", duneBought) == 0)
                {
                    if (item == Dune)
                    {
                        if (Game.Player.Money > 12000)
                        {
                            Game.Player.Money = Game.Player.Money - 12000;
                            World.CreateVehicle(VehicleHash.Dune, Game.Player.Character.GetOffsetInWorldCoords(new Vector3(0, 25f, 0)));
                            duneBought = 1;
                            Config.SetValue("Setup", "duneBought", duneBought);
                            Config.Save();
                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this bike");
                        }
                    }
                }
            };
            // The Bikes menu's handler works the same way as the Cars menu's above.
            bikes.OnItemSelect += (sender, item, index) =>
            {
                // Each block reads its own key from Config. Buying one bike sets only that bike's
                // flag and leaves the checks for the other bikes unchanged.
                if (Config.GetValue("Setup", "ZombieCBought", ZombieCBought) == 0)
                {
                    if (item == ZombieC)
                    {
                        if (Game.Player.Money > 122000)
                        {
                            Game.Player.Money = Game.Player.Money - 122000;
                            // The item labelled as the chopper spawns the Zombieb model, and the
                            // bobber below spawns Zombiea.
                            World.CreateVehicle(VehicleHash.Zombieb, Game.Player.Character.GetOffsetInWorldCoords(new Vector3(0, 25f, 0)));
                            ZombieCBought = 1;
                            Config.SetValue("Setup", "ZombieCBought", ZombieCBought);
                            Config.Save();
                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this bike");
                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: ok Boss, heres your ride free of charge");
                }
                if (Config.GetValue("Setup", "ZombieBBought", ZombieBBought) == 0)
                {
                    if (item == ZombieB)
                    {
                        if (Game.Player.Money > 99000)
                        {
                            Game.Player.Money = Game.Player.Money - 99000;
                            World.CreateVehicle(VehicleHash.Zombiea, Game.Player.Character.GetOffsetInWorldCoords(new Vector3(0, 25f, 0)));
                            ZombieBBought = 1;
                            Config.SetValue("Setup", "ZombieBBought", ZombieBBought);
                            Config.Save();
                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this bike");
                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: ok Boss, heres your ride free of charge");
                }

                if (Config.GetValue("Setup", "WolfsbaneBought", WolfsbaneBought) == 0)
                {
                    if (item == Wolfsbane)
                    {
                        if (Game.Player.Money > 95000)
                        {
                            Game.Player.Money = Game.Player.Money - 95000;
                            World.CreateVehicle(VehicleHash.Wolfsbane, Game.Player.Character.GetOffsetInWorldCoords(new Vector3(0, 25f, 0)));
                            WolfsbaneBought = 1;
                            Config.SetValue("Setup", "WolfsbaneBought", WolfsbaneBought);
                            Config.Save();
                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this bike");
                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: ok Boss, heres your ride free of charge");
                }


                if (Config.GetValue("Setup", "ratbikebought", ratbikebought) == 0)
                {
                    if (item == RatBike)
                    {
                        if (Game.Player.Money > 48000)
                        {
                            Game.Player.Money = Game.Player.Money - 48000;
                            World.CreateVehicle(VehicleHash.Ratbike, Game.Player.Character.GetOffsetInWorldCoords(new Vector3(0, 25f, 0)));
                            ratbikebought = 1;
                            Config.SetValue("Setup", "ratbikebought", ratbikebought);
                            Config.Save();
                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this bike");
                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: ok Boss, heres your ride free of charge");
                }


                if (Config.GetValue("Setup", "NightbladeBought", NightbladeBought) == 0)
                {
                    if (item == NightBlade)
                    {
                        if (Game.Player.Money > 100000)
                        {
                            Game.Player.Money = Game.Player.Money - 100000;
                            World.CreateVehicle(VehicleHash.Nightblade, Game.Player.Character.GetOffsetInWorldCoords(new Vector3(0, 25f, 0)));
                            NightbladeBought = 1;
                            Config.SetValue("Setup", "NightbladeBought", NightbladeBought);
                            Config.Save();
                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this bike");
                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: ok Boss, heres your ride free of charge");
                }


                if (Config.GetValue("Setup", "lccdaemonBought", lccdaemonBought) == 0)
                {
                    if (item == LccDaemon)
                    {
                        if (Game.Player.Money > 45000)
                        {
                            Game.Player.Money = Game.Player.Money - 45000;
                            // The LCC Daemon item spawns the Daemon2 model, and the plain Daemon
                            // below spawns Daemon.
                            World.CreateVehicle(VehicleHash.Daemon2, Game.Player.Character.GetOffsetInWorldCoords(new Vector3(0, 25f, 0)));
                            lccdaemonBought = 1;
                            Config.SetValue("Setup", "lccdaemonBought", lccdaemonBought);
                            Config.Save();
                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this bike");
                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: ok Boss, heres your ride free of charge");
                }

                if (Config.GetValue("Setup", "DaemonBought", DaemonBought) == 0)
                {
                    if (item == Daemon)
                    {
                        if (Game.Player.Money > 145000)
                        {
                            Game.Player.Money = Game.Player.Money - 145000;
                            World.CreateVehicle(VehicleHash.Daemon, Game.Player.Character.GetOffsetInWorldCoords(new Vector3(0, 25f, 0)));
                            DaemonBought = 1;
                            Config.SetValue("Setup", "DaemonBought", DaemonBought);
                            Config.Save();
                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this bike");
                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: ok Boss, heres your ride free of charge");
                }

                if (Config.GetValue("Setup", "InnovationBought", InnovationBought) == 0)
                {
                    if (item == inovation)
                    {
                        if (Game.Player.Money > 92500)
                        {
                            Game.Player.Money = Game.Player.Money - 92500;
                            World.CreateVehicle(VehicleHash.Innovation, Game.Player.Character.GetOffsetInWorldCoords(new Vector3(0, 25f, 0)));
                            InnovationBought = 1;
                            Config.SetValue("Setup", "InnovationBought", InnovationBought);
                            Config.Save();
                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this bike");
                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: ok Boss, heres your ride free of charge");
                }

                if (Config.GetValue("Setup", "SanctusBought", SanctusBought) == 0)
                {
                    if (item == Sanctus)
                    {
                        if (Game.Player.Money > 1995000)
                        {
                            Game.Player.Money = Game.Player.Money - 1995000;
                            World.CreateVehicle(VehicleHash.Sanctus, Game.Player.Character.GetOffsetInWorldCoords(new Vector3(0, 25f, 0)));
                            SanctusBought = 1;
                            Config.SetValue("Setup", "SanctusBought", SanctusBought);
                            Config.Save();
                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this bike");
                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: ok Boss, heres your ride free of charge");
                }

                if (Config.GetValue("Setup", "AvurusBought", AvurusBought) == 0)
                {
                    if (item == Avarus)
                    {
                        if (Game.Player.Money > 116000)
                        {

                            Game.Player.Money = Game.Player.Money - 116000;
                            World.CreateVehicle(VehicleHash.Avarus, Game.Player.Character.GetOffsetInWorldCoords(new Vector3(0, 25f, 0)));
                            AvurusBought = 1;
                            Config.SetValue("Setup", "AvurusBought", AvurusBought);
                            Config.Save();

                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this bike");
                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: ok Boss, heres your ride free of charge");
                }

                if (Config.GetValue("Setup", " HexerBought", HexerBought) == 0) { 
                if (item == Hexer)
                {
                    if (Game.Player.Money > 15000)
                    {

                        Game.Player.Money = Game.Player.Money - 15000;
                        World.CreateVehicle(VehicleHash.Hexer, Game.Player.Character.GetOffsetInWorldCoords(new Vector3(0, 25f, 0)));
                        HexerBought = 1;
                        Config.SetValue("Setup", "HexerBought", HexerBought);
                        Config.Save();

                    }
                    else
                    {
                        UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this bike");
                    }
                }
             }
                else
                {
                    UI.Notify("Clay: ok Boss, heres your ride free of charge");
                }

                if (Config.GetValue("Setup", " ChimeaBought", ChimeaBought) == 0)
                {
                if (item == Chimera)
                {
                    if (Game.Player.Money > 210000)
                    {

                        Game.Player.Money = Game.Player.Money - 210000;
                        World.CreateVehicle(VehicleHash.Chimera, Game.Player.Character.GetOffsetInWorldCoords(new Vector3(0, 25f, 0)));
                        ChimeaBought = 1;
                        Config.SetValue("Setup", "ChimeaBought", ChimeaBought);
                        Config.Save();

                    }
                    else
                    {
                        UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this bike");
                    }
                }
            }
                else
                {
                    UI.Notify("Clay: ok Boss, heres your ride free of charge");
                }




            };



        }





        /// <summary>
        /// Builds three purchase submenus: the upgrade ladder, the second business, and buying or
        /// selling the business itself. Buying sets purchaselvl to 1. Each upgrade needs the level
        /// just below it and raises the level by one, saving Setup/BuisnessLevel so that
        /// LoadIniFile restores the matching table row next session.
        /// </summary>
        private void Setupbuisness()
        {


            UIMenu expandBusiness = modMenuPool.AddSubMenu(PurchaseOptions, "Expand Business ");
            UIMenu anotherBusiness = modMenuPool.AddSubMenu(PurchaseOptions, "Setup Another Business ");

            UIMenuItem BuySecondBusiness = new UIMenuItem("Second Business: $2,225,000");
            anotherBusiness.AddItem(BuySecondBusiness);

            UIMenuItem SellSecondBusiness = new UIMenuItem("Sell Second Business");
            anotherBusiness.AddItem(SellSecondBusiness);


            UIMenuItem show = new UIMenuItem("Show Level");
            expandBusiness.AddItem(show);

            UIMenuItem Upgrade1 = new UIMenuItem("Upgrade 1 : $100,000");
            expandBusiness.AddItem(Upgrade1);

            UIMenuItem Upgrade2 = new UIMenuItem("Upgrade 2 : $250,000");
            expandBusiness.AddItem(Upgrade2);

            UIMenuItem Upgrade3 = new UIMenuItem("Upgrade 3 : $750,000");
            expandBusiness.AddItem(Upgrade3);

            UIMenuItem Upgrade4 = new UIMenuItem("Upgrade 4 : $1,000,000");
            expandBusiness.AddItem(Upgrade4);

            UIMenuItem Upgrade5 = new UIMenuItem("Upgrade 5 : $2,250,000");
            expandBusiness.AddItem(Upgrade5);

            UIMenuItem Upgrade6 = new UIMenuItem("Upgrade 6 : $3,000,000");
            expandBusiness.AddItem(Upgrade6);

            UIMenuItem Upgrade7 = new UIMenuItem("Upgrade 7 : $5,450,000");
            expandBusiness.AddItem(Upgrade7);

            UIMenuItem Upgrade8 = new UIMenuItem("Upgrade 8 : $9,750,000");
            expandBusiness.AddItem(Upgrade8);

            UIMenuItem Upgrade9 = new UIMenuItem("Upgrade 9 : $13,950,000");
            expandBusiness.AddItem(Upgrade9);

            UIMenuItem Upgrade10 = new UIMenuItem("Upgrade 10 : $15,000,000");
            expandBusiness.AddItem(Upgrade10);


            UIMenuItem Upgrade11 = new UIMenuItem("Upgrade 11 : $15,000,000");
            expandBusiness.AddItem(Upgrade11);

            UIMenuItem Upgrade12 = new UIMenuItem("Upgrade 12 : $18,750,000");
            expandBusiness.AddItem(Upgrade12);

            UIMenuItem Upgrade13 = new UIMenuItem("Upgrade 13 : $20,100,000");
            expandBusiness.AddItem(Upgrade13);

            UIMenuItem Upgrade14 = new UIMenuItem("Upgrade 14 : $22,000,000");
            expandBusiness.AddItem(Upgrade14);

            UIMenuItem Upgrade15 = new UIMenuItem("Upgrade 15 : $25,000,000");
            expandBusiness.AddItem(Upgrade15);

            UIMenuItem Upgrade16 = new UIMenuItem("Upgrade 16 : $28,000,000");
            expandBusiness.AddItem(Upgrade16);

            UIMenuItem Upgrade17 = new UIMenuItem("Upgrade 17 : $30,000,000");
            expandBusiness.AddItem(Upgrade17);

            UIMenuItem Upgrade18 = new UIMenuItem("Upgrade 18 : $33,350,000");
            expandBusiness.AddItem(Upgrade18);

            UIMenuItem Upgrade19 = new UIMenuItem("Upgrade 19 : $37,950,000");
            expandBusiness.AddItem(Upgrade19);

            UIMenuItem Upgrade20 = new UIMenuItem("Upgrade 20 : $40,000,000");
            expandBusiness.AddItem(Upgrade20);


            // The submenu for buying or selling the business itself. Its handler at the end of
            // this method is the only place that moves the level between 0 and 1.
            UIMenu methBusiness = modMenuPool.AddSubMenu(PurchaseOptions, "Buy/Sell Meth Business");


            UIMenuItem Buy = new UIMenuItem("Buy");
            methBusiness.AddItem(Buy);

            UIMenuItem Sell = new UIMenuItem("Sell");
            methBusiness.AddItem(Sell);





            // Buying the second business costs $2,225,000, and only the flag is saved. Selling
            // clears the flag and pays nothing back.
            anotherBusiness.OnItemSelect += (sender, item, index) =>
            {
                if (item == BuySecondBusiness)
                {
                    if (Game.Player.Money > 2225000)
                    {
                        Game.Player.Money -= 2225000;

                        PurchasedSecondBusiness = 1;

                        Config.SetValue("Setup", "PurchasedSecondBusiness", PurchasedSecondBusiness);
                        Config.Save();
                        UI.Notify("Clay: ok awsome!, we can now start running a second business in Los Santos");
                    };





                };
                if (item == SellSecondBusiness)
                {
                    PurchasedSecondBusiness = 0;
                    Config.SetValue("Setup", "PurchasedSecondBusiness", PurchasedSecondBusiness);
                    Config.Save();
                    UI.Notify("Clay: ok Boss, we stopped running the second business in Los Santos");
                }
            };

            // The level blocks run in order within one call. Buying Upgrade1 at level 1 sets
            // purchaselvl to 2 before the level-2 block runs, but that block also needs the
            // selected item to be Upgrade2, so one selection buys at most one level.
            expandBusiness.OnItemSelect += (sender, item, index) =>
            {

                if (item == show)
                {
                    UI.Notify("Clay: Here is where we are at");
                    UI.Notify("Level: " + purchaselvl + "/10");
                    UI.Notify("Max Stocks: " + maxstocks);
                    UI.Notify("Annual Gain: $" + increaseGain);
                    UI.Notify("Stock Value: $" + stocksvalue);


                };

                if (purchaselvl == 1)

                {

                    if (item == Upgrade1)
                    {
                        // Strict greater-than again: a balance of exactly 100000 is not enough.
                        if (Game.Player.Money > 100000)

                        {
                            Game.Player.Money = Game.Player.Money - 100000;
                            bought = true;
                            purchaselvl = 2;
                            maxstocks = 40;
                            increaseGain = 75000;
                            profitMargin = 2.25f;
                            // Only the level is saved. On the next load, maxstocks, profitMargin
                            // and increaseGain are rebuilt from the level table in LoadIniFile.
                            Config.SetValue("Setup", "BuisnessLevel", purchaselvl);
                            Config.Save();

                            UI.Notify("Clay: I just heard, you bought a new upgrade, the Proit and Max stocks have increased");
                            UI.Notify("Max Stocks: " + maxstocks);
                            UI.Notify("Annual Gain: $" + increaseGain);
                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this upgrade");
                        }

                    }
                }
                else
                {
                    UI.Notify("Clay: Sorry Boss you will have to purchase the previous upgrade before puchasing this one");
                }

                if (purchaselvl == 2)
                {


                    if (item == Upgrade2)
                    {
                        // Upgrade2 costs 250000. Level 3 raises the capacity to 60.
                        if (Game.Player.Money > 250000)
                        {
                            Game.Player.Money = Game.Player.Money - 250000;
                            bought = true;
                            purchaselvl = 3;
                            maxstocks = 60;
                            increaseGain = 125000;
                            profitMargin = 4f;
                            Config.SetValue("Setup", "BuisnessLevel", purchaselvl);
                            Config.Save();

                            UI.Notify("Clay: I just heard, you bought a new upgrade, the Proit and Max stocks have increased");
                            UI.Notify("Max Stocks: " + maxstocks);
                            UI.Notify("Annual Gain: $" + increaseGain);
                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this upgrade");
                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: Sorry Boss you will have to purchase the previous upgrade before puchasing this one");
                }
                if (purchaselvl == 3)
                {

                    if (item == Upgrade3)
                    {
                        // Upgrade3 costs 750000. Level 4 raises the capacity to 80.
                        if (Game.Player.Money > 750000)
                        {
                            Game.Player.Money = Game.Player.Money - 750000;
                            bought = true;
                            purchaselvl = 4;
                            maxstocks = 80;
                            increaseGain = 245000;
                            profitMargin = 5.9f;
                            Config.SetValue("Setup", "BuisnessLevel", purchaselvl);
                            Config.Save();

                            UI.Notify("Clay: I just heard, you bought a new upgrade, the Proit and Max stocks have increased");
                            UI.Notify("Max Stocks: " + maxstocks);
                            UI.Notify("Annual Gain: $" + increaseGain);
                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this upgrade");
                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: Sorry Boss you will have to purchase the previous upgrade before puchasing this one");
                }
                if (purchaselvl == 4)
                {

                    if (item == Upgrade4)
                    {
                        // Upgrade4 costs 1000000. Level 5 raises the capacity to 100.
                        if (Game.Player.Money > 1000000)
                        {
                            Game.Player.Money = Game.Player.Money - 1000000;
                            bought = true;
                            purchaselvl = 5;
                            maxstocks = 100;
                            increaseGain = 445000;
                            profitMargin = 7f;
                            Config.SetValue("Setup", "BuisnessLevel", purchaselvl);
                            Config.Save();

                            UI.Notify("Clay: I just heard, you bought a new upgrade, the Proit and Max stocks have increased");
                            UI.Notify("Max Stocks: " + maxstocks);
                            UI.Notify("Annual Gain: $" + increaseGain);
                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this upgrade");
                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: Sorry Boss you will have to purchase the previous upgrade before puchasing this one");
                }

                if (purchaselvl == 5)
                {

                    if (item == Upgrade5)
                    {
                        // Upgrade5 costs 2250000. Level 6 raises the capacity to 120.
                        if (Game.Player.Money > 2250000)
                        {
                            Game.Player.Money = Game.Player.Money - 2250000;
                            bought = true;
                            purchaselvl = 6;
                            maxstocks = 120;
                            increaseGain = 775000;
                            profitMargin = 9f;
                            Config.SetValue("Setup", "BuisnessLevel", purchaselvl);
                            Config.Save();

                            UI.Notify("Clay: I just heard, you bought a new upgrade, the Proit and Max stocks have increased");
                            UI.Notify("Max Stocks: " + maxstocks);
                            UI.Notify("Annual Gain: $" + increaseGain);
                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this upgrade");
                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: Sorry Boss you will have to purchase the previous upgrade before puchasing this one");
                }
                if (purchaselvl == 6)
                {

                    if (item == Upgrade6)
                    {
                        // Upgrade6 costs 3000000. If the balance is too low, this block posts no
                        // notification.
                        if (Game.Player.Money > 3000000)
                        {
                            Game.Player.Money = Game.Player.Money - 3000000;
                            bought = true;
                            purchaselvl = 7;
                            maxstocks = 140;
                            increaseGain = 950000;
                            profitMargin = 10f;
                            Config.SetValue("Setup", "BuisnessLevel", purchaselvl);
                            Config.Save();

                            UI.Notify("Clay: I just heard, you bought a new upgrade, the Proit and Max stocks have increased");
                            UI.Notify("Max Stocks: " + maxstocks);
                            UI.Notify("Annual Gain: $" + increaseGain);
                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: Sorry Boss you will have to purchase the previous upgrade before puchasing this one");
                }
                if (purchaselvl == 7)
                {
                    if (item == Upgrade7)
                    {
                        // Upgrade7 costs 5450000. Level 8 raises the capacity to 160.
                        if (Game.Player.Money > 5450000)
                        {
                            Game.Player.Money = Game.Player.Money - 5450000;
                            bought = true;
                            purchaselvl = 8;
                            maxstocks = 160;
                            increaseGain = 1000000;
                            profitMargin = 12.5f;
                            Config.SetValue("Setup", "BuisnessLevel", purchaselvl);
                            Config.Save();

                            UI.Notify("Clay: I just heard, you bought a new upgrade, the Proit and Max stocks have increased");
                            UI.Notify("Max Stocks: " + maxstocks);
                            UI.Notify("Annual Gain: $" + increaseGain);
                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this upgrade");
                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: Sorry Boss you will have to purchase the previous upgrade before puchasing this one");
                }

                if (purchaselvl == 8)
                {
                    if (item == Upgrade8)
                    {
                        // Upgrade8 costs 9750000. Level 9 raises the capacity to 180.
                        if (Game.Player.Money > 9750000)
                        {
                            Game.Player.Money = Game.Player.Money - 9750000;
                            bought = true;
                            purchaselvl = 9;
                            maxstocks = 180;
                            increaseGain = 1450000;
                            profitMargin = 15f;
                            Config.SetValue("Setup", "BuisnessLevel", purchaselvl);
                            Config.Save();

                            UI.Notify("Clay: I just heard, you bought a new upgrade, the Proit and Max stocks have increased");
                            UI.Notify("Max Stocks: " + maxstocks);
                            UI.Notify("Annual Gain: $" + increaseGain);
                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this upgrade");
                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: Sorry Boss you will have to purchase the previous upgrade before puchasing this one");
                }
                if (purchaselvl == 9)
                {
                    if (item == Upgrade9)
                    {
                        // Upgrade9 costs 13950000. Level 10 raises the capacity to 200.
                        if (Game.Player.Money > 13950000)
                        {
                            Game.Player.Money = Game.Player.Money - 13950000;
                            bought = true;
                            purchaselvl = 10;
                            maxstocks = 200;
                            increaseGain = 1950000;
                            profitMargin = 20f;
                            Config.SetValue("Setup", "BuisnessLevel", purchaselvl);
                            Config.Save();

                            UI.Notify("Clay: I just heard, you bought a new upgrade, the Proit and Max stocks have increased");
                            UI.Notify("Max Stocks: " + maxstocks);
                            UI.Notify("Annual Gain: $" + increaseGain);
                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this upgrade");
                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: Sorry Boss you will have to purchase the previous upgrade before puchasing this one");
                }
                // Upgrade10 takes the level to 11, the highest level any handler here can set.
                // OnTick's payout table also ends at 11.
                if (purchaselvl == 10)
                {

                    if (item == Upgrade10)
                    {
                        if (Game.Player.Money > 15000000)
                        {
                            Game.Player.Money = Game.Player.Money - 15000000;
                            bought = true;
                            purchaselvl = 11;
                            maxstocks = 220;
                            increaseGain = 2000000;
                            profitMargin = 25f;
                            Config.SetValue("Setup", "BuisnessLevel", purchaselvl);
                            Config.Save();

                            UI.Notify("Clay: I just heard, you bought the last upgrade congrats");
                            UI.Notify("Max Stocks: " + maxstocks);
                            UI.Notify("Annual Gain: $" + increaseGain);
                        }
                        else
                        {
                            UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this upgrade");
                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: Sorry Boss you will have to purchase the previous upgrade before puchasing this one");
                }


            };

            // Buying is allowed only at level 0 and costs more than 1000000 in cash. It sets level
            // 1 with maxstocks 10 for the current session. Selling is checked separately below, so
            // the "already own" notice and a sale can both happen in one selection.
            methBusiness.OnItemSelect += (sender, item, index) =>
            {
                if (purchaselvl == 0)
                {
                    if (item == Buy)
                    {
                        if (Game.Player.Money > 1000000)

                        {
                            Game.Player.Money = Game.Player.Money - 1000000;
                            bought = true;
                            purchaselvl = 1;
                            // After a reload, LoadIniFile rebuilds level 1 from its table, which
                            // gives maxstocks 20.
                            maxstocks = 10;
                            profitMargin = 1.2f;
                            Config.SetValue("Setup", "BuisnessLevel", purchaselvl);
                            Config.Save();
                            UI.Notify("Clay: I just heard, your my new boss, well wecome aboard, we will hopefully do great things together");
                            UI.Notify("Max Stocks: " + maxstocks);
                            UI.Notify("Annual Gain: $" + increaseGain);

                        }
                    }
                }
                else
                {
                    UI.Notify("Clay: Get out of here!, you already own this business");
                }
                // Selling clears the level and both stock counters in memory, pays nothing, and
                // saves the level as 0, so the next load derives bought as false.
                if (item == Sell)
                {
                    if (bought == false)
                    {
                        UI.Notify("Clay: Get out of here!, you dont own any of these buisnesses ");
                    }
                    else
                    {
                        bought = false;
                        purchaselvl = 0;
                        stocksvalue = 0;
                        stockscount = 0;
                        Config.SetValue("Setup", "BuisnessLevel", purchaselvl);
                        Config.Save();
                        UI.Notify("Clay: I just heard, you wanted to sell the buisness, i'm verry sorry, if i have upset you in any way");
                    }

                };

            };



        }




        /// <summary>
        /// Shows a help message through three natives: it declares a plain string format, adds the
        /// text, then displays it. The message lasts only for the current frame, so OnTick calls
        /// this on every tick while the player stays within range.
        /// </summary>
        void DisplayHelpTextThisFrame(string text)
        {
            Function.Call(Hash._SET_TEXT_COMPONENT_FORMAT, "STRING");
            Function.Call(Hash._ADD_TEXT_COMPONENT_STRING, text);
            Function.Call(Hash._DISPLAY_HELP_TEXT_FROM_STRING_LABEL, 0, 0, 1, -1);
        }
        /// <summary>
        /// Runs every tick and is the only place where time-based things happen: menu processing,
        /// the proximity help text and ped, product-mission completion, the assassination payout
        /// and the stock payout timer. It returns early only when the player dies during a product
        /// mission, which also skips the stock timer for that tick.
        /// </summary>
        void OnTick(object sender, EventArgs e)
        {

            if (firstTime)
            {
                UI.Notify(ModName + " " + Version + " by " + Developer + " Loaded");
                UI.Notify(ModName + ": Thank you for downloading!!");

                firstTime = false;
            }
            // The ?. skips menu processing if the pool was never built. ProcessMenus both draws
            // any open menu and handles its input.
            modMenuPool?.ProcessMenus();

            // Help appears within 3 units, but OnKeyDown opens the menu only within 2, so the
            // player may need to step closer after seeing the prompt.
            if (World.GetDistance(Game.Player.Character.Position, BuyMarker) < 3)
            {
                DisplayHelpTextThisFrame("Press G to Enter Menu");
                
            }
            // Spawns the ped once when the player comes within 100 units. Deletion needs more than
            // 101 units, so standing near the 100-unit edge does not create and delete the ped on
            // alternate ticks.
            if (World.GetDistance(Game.Player.Character.Position, BuyMarker) < 100)
            {
                if (createdPed == false)
                {
                    ClayPed = World.CreatePed(PedHash.Clay, BuyMarker);
                    createdPed = true;
                }
            }

            if (World.GetDistance(Game.Player.Character.Position, BuyMarker) > 101)
            {
                if (createdPed == true)
                {
                    if (ClayPed != null)
                    {
                        ClayPed.Delete();
                    }
                    createdPed = false;
                }
            }
            

            if (VehicleSetup == true)
            {
                // If the player dies, every mission marker is cleared and the mission ends without
                // a reward. The vehicle reference is dropped, but the entity is not deleted, and
                // the rest of this tick is skipped, since the mission has no vehicle left.
                if (Game.Player.Character.IsAlive == false)
                {

                    UI.Notify("Clay: Shit kid,you died, better luck next time, with the mission");
                    if (DeliveryLoc != null)
                    {
                        DeliveryLoc.Remove();
                    }
                    if (Enemy != null)
                    {
                        Enemy.Remove();
                    }
                    if (VehicleId != null)
                    {
                        VehicleId = null;
                    }

                    setupdelivery = false;
                    VehicleSetup = false;
                    return;
                }
                // Missions 7, 6 and 5 share this pattern. The wanted check recomputes
                // setupdelivery every tick, the ambush counter climbs until it meets
                // triggerwanted, and being within 100 units of the drop-off with no wanted level
                // completes the delivery.
                if (vehiclemissionid == 7)
                {
                    if (Game.Player.WantedLevel > 0)
                    {
                        setupdelivery = false;

                    }
                    else
                    {
                        setupdelivery = true;
                    }
                    if (setupwantedfordelivery == true)
                    {
                        waittimeforwanted += 1;
                        // An equality test works because the counter rises by exactly one per tick
                        // from 0. Once the ambush has fired, setupwantedfordelivery stops the
                        // counting.
                        if (triggerwanted == waittimeforwanted)
                        {
                            waittimeforwanted = 0;
                            // Next(3, 5) gives a wanted level of 3 or 4 for mission 7.
                            Game.Player.WantedLevel = RandomWanted.Next(3, 5);
                            setupwantedfordelivery = false;
                            UI.Notify("Clay: Shit kid, escape the cops, then head to the drop off");
                            // Three police cars, each with two armed officers, spawn at fixed
                            // points, and the officers are tasked to fight and shoot the player.
                            // The cars are local variables, so this script keeps no handle to them
                            // afterwards.
                            Vehicle vehicle = World.CreateVehicle(VehicleHash.Police, new Vector3(1351.74f, 4496, 57));
                            vehicle.IsDriveable = true;
                            vehicle.CreatePedOnSeat(VehicleSeat.Driver, PedHash.Cop01SFY);
                            vehicle.CreatePedOnSeat(VehicleSeat.Passenger, PedHash.Cop01SMY);
                            vehicle.GetPedOnSeat(VehicleSeat.Driver).Weapons.Give(WeaponHash.APPistol, 999, true, true);
                            vehicle.GetPedOnSeat(VehicleSeat.Passenger).Weapons.Give(WeaponHash.APPistol, 999, true, true);
                            vehicle.GetPedOnSeat(VehicleSeat.Driver).Task.FightAgainst(Game.Player.Character);
                            vehicle.GetPedOnSeat(VehicleSeat.Passenger).Task.FightAgainst(Game.Player.Character);
                            vehicle.GetPedOnSeat(VehicleSeat.Driver).Task.ShootAt(Game.Player.Character);
                            vehicle.GetPedOnSeat(VehicleSeat.Passenger).Task.ShootAt(Game.Player.Character);
                            Vehicle one = World.CreateVehicle(VehicleHash.Police, new Vector3(1714.99f, 4580, 39.9f));
                            one.IsDriveable = true;
                            one.CreatePedOnSeat(VehicleSeat.Driver, PedHash.Cop01SFY);
                            one.CreatePedOnSeat(VehicleSeat.Passenger, PedHash.Cop01SMY);
                            one.GetPedOnSeat(VehicleSeat.Driver).Weapons.Give(WeaponHash.APPistol, 999, true, true);
                            one.GetPedOnSeat(VehicleSeat.Passenger).Weapons.Give(WeaponHash.APPistol, 999, true, true);
                            one.GetPedOnSeat(VehicleSeat.Driver).Task.FightAgainst(Game.Player.Character);
                            one.GetPedOnSeat(VehicleSeat.Passenger).Task.FightAgainst(Game.Player.Character);
                            one.GetPedOnSeat(VehicleSeat.Driver).Task.ShootAt(Game.Player.Character);
                            one.GetPedOnSeat(VehicleSeat.Passenger).Task.ShootAt(Game.Player.Character);
                            Vehicle two = World.CreateVehicle(VehicleHash.Police, new Vector3(1715.99f, 4565, 39.9f));
                            two.IsDriveable = true;
                            two.CreatePedOnSeat(VehicleSeat.Driver, PedHash.Cop01SFY);
                            two.CreatePedOnSeat(VehicleSeat.Passenger, PedHash.Cop01SMY);
                            two.GetPedOnSeat(VehicleSeat.Driver).Weapons.Give(WeaponHash.APPistol, 999, true, true);
                            two.GetPedOnSeat(VehicleSeat.Passenger).Weapons.Give(WeaponHash.APPistol, 999, true, true);
                            two.GetPedOnSeat(VehicleSeat.Driver).Task.FightAgainst(Game.Player.Character);
                            two.GetPedOnSeat(VehicleSeat.Passenger).Task.FightAgainst(Game.Player.Character);
                            two.GetPedOnSeat(VehicleSeat.Driver).Task.ShootAt(Game.Player.Character);
                            two.GetPedOnSeat(VehicleSeat.Passenger).Task.ShootAt(Game.Player.Character);
                        }
                    }

                    // 100 units is the completion radius, and only the player's position is
                    // tested, not whether the player is in the mission vehicle.
                    if (World.GetDistance(Game.Player.Character.Position, Deliverypoint) < 100 && setupdelivery == true)
                    {
                        // Fade out, wait, then delete and teleport. Script.Wait yields to the
                        // game, so the deletion and the jump to Deliverypoint happen behind a
                        // black screen before it fades back in.
                        Game.FadeScreenOut(700);
                        Script.Wait(600);
                        VehicleId.Delete();
                        Game.Player.Character.Position = Deliverypoint;

                        Script.Wait(600);
                        Game.FadeScreenIn(700);
                        // Mission 7 adds 250000 to the stock value, which is saved at once so the
                        // reward survives a reload.
                        stocksvalue += 250000;
                        UI.Notify("Clay: ok the goods have been delivered ");
                        UI.Notify("Clay: Stocks just Increased");
                        UI.Notify("Max Stocks: " + maxstocks);
                        UI.Notify("Annual Gain: $" + increaseGain);
                        UI.Notify("Stock Value: $" + stocksvalue);
                        Config.SetValue("Setup", "StocksValue", stocksvalue);
                        Config.Save();
                        setupdelivery = false;
                        DeliveryLoc.Remove();
                        if (Enemy != null)
                        {
                            Enemy.Remove();
                        }
                        // Clearing VehicleSetup ends the mission, so none of these branches run
                        // again from the next tick on.
                        VehicleSetup = false;



                    }

                }
                if (vehiclemissionid == 6)
                {
                    if (Game.Player.WantedLevel > 0)
                    {
                        setupdelivery = false;

                    }
                    else
                    {
                        setupdelivery = true;
                    }
                    if (setupwantedfordelivery == true)
                    {
                        waittimeforwanted += 1;
                        if (triggerwanted == waittimeforwanted)
                        {
                            waittimeforwanted = 0;
                            // Next(2, 4) gives a wanted level of 2 or 3 for mission 6.
                            Game.Player.WantedLevel = RandomWanted.Next(2, 4);
                            setupwantedfordelivery = false;
                            UI.Notify("Clay: Shit kid, escape the cops, then head to the drop off");
                            Vehicle vehicle = World.CreateVehicle(VehicleHash.Police, new Vector3(1351.74f, 4496, 57));
                            vehicle.IsDriveable = true;
                            vehicle.CreatePedOnSeat(VehicleSeat.Driver, PedHash.Cop01SFY);
                            vehicle.CreatePedOnSeat(VehicleSeat.Passenger, PedHash.Cop01SMY);
                            vehicle.GetPedOnSeat(VehicleSeat.Driver).Weapons.Give(WeaponHash.APPistol, 999, true, true);
                            vehicle.GetPedOnSeat(VehicleSeat.Passenger).Weapons.Give(WeaponHash.APPistol, 999, true, true);
                            vehicle.GetPedOnSeat(VehicleSeat.Driver).Task.FightAgainst(Game.Player.Character);
                            vehicle.GetPedOnSeat(VehicleSeat.Passenger).Task.FightAgainst(Game.Player.Character);
                            vehicle.GetPedOnSeat(VehicleSeat.Driver).Task.ShootAt(Game.Player.Character);
                            vehicle.GetPedOnSeat(VehicleSeat.Passenger).Task.ShootAt(Game.Player.Character);
                            Vehicle one = World.CreateVehicle(VehicleHash.Police, new Vector3(1714.99f, 4580, 39.9f));
                            one.IsDriveable = true;
                            one.CreatePedOnSeat(VehicleSeat.Driver, PedHash.Cop01SFY);
                            one.CreatePedOnSeat(VehicleSeat.Passenger, PedHash.Cop01SMY);
                            one.GetPedOnSeat(VehicleSeat.Driver).Weapons.Give(WeaponHash.APPistol, 999, true, true);
                            one.GetPedOnSeat(VehicleSeat.Passenger).Weapons.Give(WeaponHash.APPistol, 999, true, true);
                            one.GetPedOnSeat(VehicleSeat.Driver).Task.FightAgainst(Game.Player.Character);
                            one.GetPedOnSeat(VehicleSeat.Passenger).Task.FightAgainst(Game.Player.Character);
                            one.GetPedOnSeat(VehicleSeat.Driver).Task.ShootAt(Game.Player.Character);
                            one.GetPedOnSeat(VehicleSeat.Passenger).Task.ShootAt(Game.Player.Character);
                            Vehicle two = World.CreateVehicle(VehicleHash.Police, new Vector3(1715.99f, 4565, 39.9f));
                            two.IsDriveable = true;
                            two.CreatePedOnSeat(VehicleSeat.Driver, PedHash.Cop01SFY);
                            two.CreatePedOnSeat(VehicleSeat.Passenger, PedHash.Cop01SMY);
                            two.GetPedOnSeat(VehicleSeat.Driver).Weapons.Give(WeaponHash.APPistol, 999, true, true);
                            two.GetPedOnSeat(VehicleSeat.Passenger).Weapons.Give(WeaponHash.APPistol, 999, true, true);
                            two.GetPedOnSeat(VehicleSeat.Driver).Task.FightAgainst(Game.Player.Character);
                            two.GetPedOnSeat(VehicleSeat.Passenger).Task.FightAgainst(Game.Player.Character);
                            two.GetPedOnSeat(VehicleSeat.Driver).Task.ShootAt(Game.Player.Character);
                            two.GetPedOnSeat(VehicleSeat.Passenger).Task.ShootAt(Game.Player.Character);
                        }
                    }

                    if (World.GetDistance(Game.Player.Character.Position, Deliverypoint) < 100 && setupdelivery == true)
                    {
                        Game.FadeScreenOut(700);
                        Script.Wait(600);
                        VehicleId.Delete();
                        Game.Player.Character.Position = Deliverypoint;

                        Script.Wait(600);
                        Game.FadeScreenIn(700);
                        // Mission 6 adds 125000 to the stock value and saves it.
                        stocksvalue += 125000;
                        UI.Notify("Clay: ok the goods have been delivered ");
                        UI.Notify("Clay: Stocks just Increased");
                        UI.Notify("Max Stocks: " + maxstocks);
                        UI.Notify("Annual Gain: $" + increaseGain);
                        UI.Notify("Stock Value: $" + stocksvalue);
                        Config.SetValue("Setup", "StocksValue", stocksvalue);
                        Config.Save();
                        setupdelivery = false;
                        DeliveryLoc.Remove();
                        if (Enemy != null)
                        {
                            Enemy.Remove();
                        }
                        VehicleSetup = false;
                    }

                }
                if (vehiclemissionid == 5)
                {
                    if (Game.Player.WantedLevel > 0)
                    {
                        setupdelivery = false;

                    }
                    else
                    {
                        setupdelivery = true;
                    }
                    if (setupwantedfordelivery == true)
                    {
                        waittimeforwanted += 1;
                        if (triggerwanted == waittimeforwanted)
                        {
                            waittimeforwanted = 0;
                            // Next(0, 3) gives a wanted level of 0 to 2. When it draws 0, the
                            // police cars still spawn, but the drop-off stays open because the
                            // wanted check still passes.
                            Game.Player.WantedLevel = RandomWanted.Next(0, 3);
                            setupwantedfordelivery = false;

                            Vehicle vehicle = World.CreateVehicle(VehicleHash.Police, new Vector3(1351.74f, 4496, 57));
                            vehicle.IsDriveable = true;
                            vehicle.CreatePedOnSeat(VehicleSeat.Driver, PedHash.Cop01SFY);
                            vehicle.CreatePedOnSeat(VehicleSeat.Passenger, PedHash.Cop01SMY);
                            vehicle.GetPedOnSeat(VehicleSeat.Driver).Weapons.Give(WeaponHash.APPistol, 999, true, true);
                            vehicle.GetPedOnSeat(VehicleSeat.Passenger).Weapons.Give(WeaponHash.APPistol, 999, true, true);
                            vehicle.GetPedOnSeat(VehicleSeat.Driver).Task.FightAgainst(Game.Player.Character);
                            vehicle.GetPedOnSeat(VehicleSeat.Passenger).Task.FightAgainst(Game.Player.Character);
                            vehicle.GetPedOnSeat(VehicleSeat.Driver).Task.ShootAt(Game.Player.Character);
                            vehicle.GetPedOnSeat(VehicleSeat.Passenger).Task.ShootAt(Game.Player.Character);
                            Vehicle one = World.CreateVehicle(VehicleHash.Police, new Vector3(1714.99f, 4580, 39.9f));
                            one.IsDriveable = true;
                            one.CreatePedOnSeat(VehicleSeat.Driver, PedHash.Cop01SFY);
                            one.CreatePedOnSeat(VehicleSeat.Passenger, PedHash.Cop01SMY);
                            one.GetPedOnSeat(VehicleSeat.Driver).Weapons.Give(WeaponHash.APPistol, 999, true, true);
                            one.GetPedOnSeat(VehicleSeat.Passenger).Weapons.Give(WeaponHash.APPistol, 999, true, true);
                            one.GetPedOnSeat(VehicleSeat.Driver).Task.FightAgainst(Game.Player.Character);
                            one.GetPedOnSeat(VehicleSeat.Passenger).Task.FightAgainst(Game.Player.Character);
                            one.GetPedOnSeat(VehicleSeat.Driver).Task.ShootAt(Game.Player.Character);
                            one.GetPedOnSeat(VehicleSeat.Passenger).Task.ShootAt(Game.Player.Character);
                            Vehicle two = World.CreateVehicle(VehicleHash.Police, new Vector3(1715.99f, 4565, 39.9f));
                            two.IsDriveable = true;
                            two.CreatePedOnSeat(VehicleSeat.Driver, PedHash.Cop01SFY);
                            two.CreatePedOnSeat(VehicleSeat.Passenger, PedHash.Cop01SMY);
                            two.GetPedOnSeat(VehicleSeat.Driver).Weapons.Give(WeaponHash.APPistol, 999, true, true);
                            two.GetPedOnSeat(VehicleSeat.Passenger).Weapons.Give(WeaponHash.APPistol, 999, true, true);
                            two.GetPedOnSeat(VehicleSeat.Driver).Task.FightAgainst(Game.Player.Character);
                            two.GetPedOnSeat(VehicleSeat.Passenger).Task.FightAgainst(Game.Player.Character);
                            two.GetPedOnSeat(VehicleSeat.Driver).Task.ShootAt(Game.Player.Character);
                            two.GetPedOnSeat(VehicleSeat.Passenger).Task.ShootAt(Game.Player.Character);
                            UI.Notify("Clay: Shit kid, escape the cops, then head to the drop off");
                        }
                    }

                    if (World.GetDistance(Game.Player.Character.Position, Deliverypoint) < 100 && setupdelivery == true)
                    {
                        Game.FadeScreenOut(700);
                        Script.Wait(600);
                        VehicleId.Delete();
                        Game.Player.Character.Position = Deliverypoint;

                        Script.Wait(600);
                        Game.FadeScreenIn(700);
                        // Mission 5 adds 75000 to the stock value and saves it.
                        stocksvalue += 75000;
                        UI.Notify("Clay: ok the goods have been delivered ");
                        UI.Notify("Clay: Stocks just Increased");
                        UI.Notify("Max Stocks: " + maxstocks);
                        UI.Notify("Annual Gain: $" + increaseGain);
                        UI.Notify("Stock Value: $" + stocksvalue);
                        Config.SetValue("Setup", "StocksValue", stocksvalue);
                        Config.Save();
                        setupdelivery = false;
                        DeliveryLoc.Remove();
                        if (Enemy != null)
                        {
                            Enemy.Remove();
                        }
                        VehicleSetup = false;
                    }

                }
                // There is no wanted check here. setupdelivery was set true at mission start and
                // stays true until this delivery completes.
                if (vehiclemissionid == 4)
                {

                    if (World.GetDistance(Game.Player.Character.Position, Deliverypoint) < 100 && setupdelivery == true)
                    {
                        Game.FadeScreenOut(700);
                        Script.Wait(600);
                        VehicleId.Delete();
                        Game.Player.Character.Position = Deliverypoint;

                        Script.Wait(600);
                        Game.FadeScreenIn(700);
                        // Mission 4 adds 25000 to the stock value and saves it.
                        stocksvalue += 25000;
                        UI.Notify("Clay: ok the goods have been delivered ");
                        UI.Notify("Clay: Stocks just Increased");
                        UI.Notify("Max Stocks: " + maxstocks);
                        UI.Notify("Annual Gain: $" + increaseGain);
                        UI.Notify("Stock Value: $" + stocksvalue);
                        Config.SetValue("Setup", "StocksValue", stocksvalue);
                        Config.Save();

                        setupdelivery = false;
                        DeliveryLoc.Remove();
                        if (Enemy != null)
                        {
                            Enemy.Remove();
                        }
                        VehicleSetup = false;
                    }

                }



                // This runs for every running product mission, but only target missions 1 to 3
                // have a reward branch. Their reward goes into stocksvalue and is saved.
                if (VehicleId.IsAlive == false)
                {
                    if (vehiclemissionid == 1)

                    {

                        // Dropping the reference and clearing VehicleSetup stops this check on
                        // later ticks, so the reward is granted once.
                        VehicleId = null;

                        VehicleSetup = false;
                        if (Enemy != null)
                        {
                            Enemy.Remove();
                        }
                        stocksvalue += 25000;
                        UI.Notify("Clay: ok good, the enemy vehicle is destoryed ");
                        UI.Notify("Clay: Stocks just Increased");
                        UI.Notify("Max Stocks: " + maxstocks);
                        UI.Notify("Annual Gain: $" + increaseGain);
                        UI.Notify("Stock Value: $" + stocksvalue);
                        Config.SetValue("Setup", "StocksValue", stocksvalue);
                        Config.Save();


                    }

                    if (vehiclemissionid == 2)
                    {

                        VehicleId = null;

                        VehicleSetup = false;
                        if (Enemy != null)
                        {
                            Enemy.Remove();
                        }
                        stocksvalue += 75000;
                        UI.Notify("Clay: ok good, the enemy vehicle is destoryed ");
                        UI.Notify("Clay: Stocks just Increased");
                        UI.Notify("Max Stocks: " + maxstocks);
                        UI.Notify("Annual Gain: $" + increaseGain);
                        UI.Notify("Stock Value: $" + stocksvalue);
                        System.Random randomwanted = new System.Random();
                        // After the kill, mission 2 also sets a wanted level of 0 to 2.
                        Game.Player.WantedLevel = randomwanted.Next(0, 3);
                        Config.SetValue("Setup", "StocksValue", stocksvalue);
                        Config.Save();


                    }
                    if (vehiclemissionid == 3)
                    {
                        VehicleId = null;

                        VehicleSetup = false;
                        if (Enemy != null)
                        {
                            Enemy.Remove();
                        }
                        // Mission 3 grants the largest destruction reward, 250000 in stock value.
                        stocksvalue += 250000;
                        UI.Notify("Clay: ok good, the enemy vehicle is destoryed ");
                        UI.Notify("Clay: Stocks just Increased");
                        UI.Notify("Max Stocks: " + maxstocks);
                        UI.Notify("Annual Gain: $" + increaseGain);
                        UI.Notify("Stock Value: $" + stocksvalue);
                        Config.SetValue("Setup", "StocksValue", stocksvalue);
                        Config.Save();
                    }

                }
            }



            // Runs only while an assassination contract is active. It needs EnemyPed to have been
            // spawned by the assassination handler, which sets EnemySetup only after creating the
            // ped.
            if (EnemySetup == true)
            {
                if (Chooseenemynum == 2 || Chooseenemynum == 3)
                {
                    // Checked every tick: while the player is within 100 units, targets 2 and 3
                    // are told to fight the player and a notice is posted.
                    if (Game.Player.Character.Position.DistanceTo(EnemyPed.Position) <= 100)
                    {
                        UI.Notify("Agent 14: right, you found the target");
                        EnemyPed.Task.FightAgainst(Game.Player.Character);

                    }
                }

                // The reward is paid once, because each branch clears EnemySetup, which stops this
                // block from running on later ticks.
                if (EnemyPed.IsAlive == false)
                {
                    if (Chooseenemynum == 1)
                    {
                        Enemy.Remove();
                        Game.Player.Money = Game.Player.Money + 25000;
                        EnemySetup = false;
                        UI.Notify("Agent 14: right, job done here is your cash");
                    }
                    else if (Chooseenemynum == 2)
                    {

                        Enemy.Remove();
                        Game.Player.Money = Game.Player.Money + 100000;
                        EnemySetup = false;
                        UI.Notify("Agent 14: right, job done here is your cash");
                    }

                    if (Chooseenemynum == 3)
                    {
                        Enemy.Remove();
                        Game.Player.Money = Game.Player.Money + 250000;
                        EnemySetup = false;
                        UI.Notify("Agent 14: right, job done here is your cash");
                    }


                }




            }

            // The payout fires when the tick counter equals the saved WaitTime. For example, with
            // WaitTime 3200 the counter climbs through the else branch until it holds 3200, and
            // the next tick pays out: at level 3, a stock value of 100000 becomes 345000.
            if (stockstimer == Config.GetValue("Setup", "WaitTime", waittime))
            {
                // Levels 0 and above 11 match no block, so the timer resets without adding
                // anything.
                if (purchaselvl == 1)
                {
                    stocksvalue += 75000;
                    Config.SetValue("Setup", "StocksValue", stocksvalue);
                    Config.Save();
                    UI.Notify("Clay: Stocks just Increased");
                    UI.Notify("Max Stocks: " + maxstocks);
                    UI.Notify("Annual Gain: $" + increaseGain);
                    UI.Notify("Stock Value: $" + stocksvalue);
                }
                // Level 2 adds 125000 per period.
                if (purchaselvl == 2)
                {
                    stocksvalue += 125000;
                    Config.SetValue("Setup", "StocksValue", stocksvalue);
                    Config.Save();
                    UI.Notify("Clay: Stocks just Increased");
                    UI.Notify("Max Stocks: " + maxstocks);
                    UI.Notify("Annual Gain: $" + increaseGain);
                    UI.Notify("Stock Value: $" + stocksvalue);
                }
                if (purchaselvl == 3)
                {
                    stocksvalue += 245000;
                    Config.SetValue("Setup", "StocksValue", stocksvalue);
                    Config.Save();
                    UI.Notify("Clay: Stocks just Increased");
                    UI.Notify("Max Stocks: " + maxstocks);
                    UI.Notify("Annual Gain: $" + increaseGain);
                    UI.Notify("Stock Value: $" + stocksvalue);
                }
                if (purchaselvl == 4)
                {
                    stocksvalue += 445000;
                    Config.SetValue("Setup", "StocksValue", stocksvalue);
                    Config.Save();
                    UI.Notify("Clay: Stocks just Increased");
                    UI.Notify("Max Stocks: " + maxstocks);
                    UI.Notify("Annual Gain: $" + increaseGain);
                    UI.Notify("Stock Value: $" + stocksvalue);
                }
                // Levels 5 and 6 both add 775000 per period.
                if (purchaselvl == 5)
                {
                    stocksvalue += 775000;
                    Config.SetValue("Setup", "StocksValue", stocksvalue);
                    Config.Save();
                    UI.Notify("Clay: Stocks just Increased");
                    UI.Notify("Max Stocks: " + maxstocks);
                    UI.Notify("Annual Gain: $" + increaseGain);
                    UI.Notify("Stock Value: $" + stocksvalue);
                }
                if (purchaselvl == 6)
                {
                    stocksvalue += 775000;
                    Config.SetValue("Setup", "StocksValue", stocksvalue);
                    Config.Save();
                    UI.Notify("Clay: Stocks just Increased");
                    UI.Notify("Max Stocks: " + maxstocks);
                    UI.Notify("Annual Gain: $" + increaseGain);
                    UI.Notify("Stock Value: $" + stocksvalue);
                }
                if (purchaselvl == 7)
                {
                    stocksvalue += 950000;
                    Config.SetValue("Setup", "StocksValue", stocksvalue);
                    Config.Save();
                    UI.Notify("Clay: Stocks just Increased");
                    UI.Notify("Max Stocks: " + maxstocks);
                    UI.Notify("Annual Gain: $" + increaseGain);
                    UI.Notify("Stock Value: $" + stocksvalue);
                }
                if (purchaselvl == 8)
                {
                    stocksvalue += 1000000;
                    Config.SetValue("Setup", "StocksValue", stocksvalue);
                    Config.Save();
                    UI.Notify("Clay: Stocks just Increased");
                    UI.Notify("Max Stocks: " + maxstocks);
                    UI.Notify("Annual Gain: $" + increaseGain);
                    UI.Notify("Stock Value: $" + stocksvalue);
                }
                if (purchaselvl == 9)
                {
                    stocksvalue += 1450000;
                    Config.SetValue("Setup", "StocksValue", stocksvalue);
                    Config.Save();
                    UI.Notify("Clay: Stocks just Increased");
                    UI.Notify("Max Stocks: " + maxstocks);
                    UI.Notify("Annual Gain: $" + increaseGain);
                    UI.Notify("Stock Value: $" + stocksvalue);
                }
                // Level 10 adds 1950000, and level 11 below adds 2000000, the largest timed
                // amount.
                if (purchaselvl == 10)
                {
                    stocksvalue += 1950000;
                    Config.SetValue("Setup", "StocksValue", stocksvalue);
                    Config.Save();
                    UI.Notify("Clay: Stocks just Increased");
                    UI.Notify("Max Stocks: " + maxstocks);
                    UI.Notify("Annual Gain: $" + increaseGain);
                    UI.Notify("Stock Value: $" + stocksvalue);
                }
                if (purchaselvl == 11)
                {
                    stocksvalue += 2000000;
                    Config.SetValue("Setup", "StocksValue", stocksvalue);
                    Config.Save();
                    UI.Notify("Clay: Stocks just Increased");
                    UI.Notify("Max Stocks: " + maxstocks);
                    UI.Notify("Annual Gain: $" + increaseGain);
                    UI.Notify("Stock Value: $" + stocksvalue);
                }
                

                // waittime goes back to the saved value so that the displayed countdown restarts
                // together with stockstimer.
                waittime = Config.GetValue("Setup", "WaitTime", waittime);
                Config.Save();
                stockstimer = 0;

            }
            else
            {

                // Reading the flag from Config each tick means a change to DisplayWait in the
                // loaded settings applies immediately, with no reload.
                DisplayWait = Config.GetValue("Setup", "DisplayWait", DisplayWait);
                if (DisplayWait == 1)
                {
                    UI.Notify("Time Until Next Pay: " + waittime);
                    // Both branches count the same way. The only difference is the notification.
                    stockstimer += 1;
                    waittime -= 1;
                }
                else
                {

                    stockstimer += 1;
                    waittime -= 1;
                }
            }

        }


        /// <summary>
        /// Opens the main menu only when the pressed key equals the configured Key1, no menu is
        /// already open and the player stands within 2 units of BuyMarker. While any menu is open,
        /// this key does nothing here.
        /// </summary>
        void OnKeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Key1 && !modMenuPool.IsAnyMenuOpen())
            {
                if (World.GetDistance(Game.Player.Character.Position, BuyMarker) < 2)
                {
                    mainMenu.Visible = !mainMenu.Visible;
                }
            }


        }

    }
}
