/*
 * Runs an outside location for five side businesses, plus a produce and sell menu inside each one.
 * The outer menu buys, sells and enters a business, and each interior has its own menu pool for
 * buying shipments and selling all stock. Main.ini is loaded into Config and Product.ini into
 * Product, and every menu handler reads and writes these two objects when it fires; each change to
 * Product is followed by Save. Setup builds every menu and handler once. After that, OnKeyDown
 * opens menus or teleports the player out by distance, and OnTick processes the pools, draws
 * markers and, every Main.waittime ticks, scales all five stock values by Main.profitMargin / 100.
 */
using System;
using NativeUI;
using GTA;
using GTA.Native;
using GTA.Math;
using System.Windows.Forms;

namespace MethBuisness
{
   /// <summary>
   /// Runs the shared outside location for five side businesses. It handles buying, selling and
   /// entering each one, each with its own stock, and periodic growth of stock value. Stock and
   /// ownership persist across sessions in the product file.
   /// </summary>
   public class SecondBusiness : Script
    {




      /// <summary>
      /// Loaded from Main.ini. It is read for Key1, the PurchasedSecondBusiness flag, and the
      /// ownership tests in the Buy, Enter and exit handlers, always with the matching field as the
      /// default.
      /// </summary>
      private ScriptSettings Config;
      /// <summary>
      /// Loaded from Product.ini. Counts and values live under "Setup" and ownership flags under
      /// "SubBusiness"; every handler that changes it calls Save straight afterwards so the file
      /// matches memory.
      /// </summary>
      private ScriptSettings Product;
      /// <summary>
      /// The single key that opens every menu and triggers every exit teleport. Product.ini is
      /// loaded second, so its value wins, and Main.ini's value stays only if Product.ini has no
      /// entry.
      /// </summary>
      private Keys Key1;
      /// <summary>
      /// Holds the outer menu and also the buy/produce and sell-all submenus that the
      /// SetupDifferentBusiness methods register here, so this pool's ProcessMenus call drives them
      /// too.
      /// </summary>
      private MenuPool modMenuPool;
      private UIMenu mainMenu;
      private UIMenu Buy;
      private UIMenu Sell;
      private UIMenu Enter;
      public Blip businessBlip;
      /// <summary>
      /// The outside spot. The blip, the outer marker, the help prompt, the outer menu and the
      /// return point of every exit teleport all use this position.
      /// </summary>
      public Vector3 SecondBusinessLoc = new Vector3(854.195f, -2095.18f, 29f);
      /// <summary>
      /// Used only as the default whenever the PurchasedSecondBusiness flag is read; each check
      /// re-reads Config rather than trusting this field.
      /// </summary>
      public int secondBuisnessBought = 0;
      /// <summary>
      /// Ownership flags for the five businesses: 1 means owned and anything else means not owned.
      /// Buy writes 1 and the business sale writes 0, both under "SubBusiness" in Product.
      /// </summary>
      public int ForgeryBought = 0;
      public int MoneyPrinterBought = 0;
      public int WeedFarmBought = 0;
      public int CocaineBought = 0;
      public int MethLabBought = 0;
      /// <summary>
      /// Entry points serve two purposes: Enter teleports the player here, and standing within 2
      /// units of one while owning that business lets Key1 return the player outside.
      /// </summary>
      public Vector3 WeedFarmEnter = new Vector3(1040.06f, -3196f, -39f);
      public Vector3 ForgeryEnter = new Vector3(1172.95f, -3198f, -40f);
      public Vector3 MoneyPrinterEnter = new Vector3(1119.73f, -3195.24f, -41.5f);
      public Vector3 CocaineEnter = new Vector3(1102.73f, -3196.24f, -40.5f);
      public Vector3 MethLabEnter = new Vector3(1011.73f,-3201.24f,-40.5f);

      /// <summary>
      /// Menu points inside each interior; Key1 within 2 units of one opens that business's own
      /// menu.
      /// </summary>
      public Vector3 WeedMenu = new Vector3(1041.62f, -3204.12f, -39f);
      public Vector3 ForgeryMenu = new Vector3(1160.96f, -3197.57f, -40f);
      public Vector3 MoneyPrinterMenu = new Vector3(1135.23f, -3194.26f, -41f);
      public Vector3 CocaineMenu = new Vector3(1087.35f, -3194.24f, -40f);
      public Vector3 MethMenu = new Vector3(1002.34f, -3195.09f, -40f);

      /// <summary>
      /// Each business has a separate pool holding a root menu with Produce and Sell children,
      /// created in Setup.
      /// </summary>
      private MenuPool MethMenuPool;
      private UIMenu MethUIMenu;
      private UIMenu MethProduce;
      private UIMenu MethSell;

      private MenuPool ForgeryMenuPool;
      private UIMenu ForgeryUIMenu;
      private UIMenu ForgeryProduce;
      private UIMenu ForgerySell;

      private MenuPool MoneyPrinterMenuPool;
      private UIMenu MoneyPrinterUIMenu;
      private UIMenu MoneyProduce;
      private UIMenu MoneySell;

      private MenuPool CocaineMenuPool;
      private UIMenu CocaineUIMenu;
      private UIMenu CocaineProduce;
      private UIMenu CocaineSell;

      private MenuPool WeedMenuPool;
      private UIMenu WeedUIMenu;
      private UIMenu WeedProduce;
      private UIMenu WeedSell;


      /// <summary>
      /// Shipment counts. A purchase is allowed only while count + 1 stays below Main.maxstocks.
      /// </summary>
      public int MethProduct = 0;
      /// <summary>
      /// Stock value: the sum of shipment prices paid, compounded by IncreaseValue, and paid out by
      /// the sell-all and business-sale handlers.
      /// </summary>
      public float MethValue = 0;

      public int CocaineProduct = 0;
      public float CocaineValue = 0;

      public int MoneyProduct = 0;
      public float MoneyValue = 0;

      public int ForgeryProduct = 0;
      public float ForgeryValue = 0;

      public int WeedProduct = 0;
      public float WeedValue = 0;

      /// <summary>
      /// Ticks counted since the last value growth; OnTick resets it to 0 each time it reaches
      /// Main.waittime.
      /// </summary>
      public int timer = 0;

      /// <summary>
      /// Supplies the three tuning values read here: maxstocks for the stock cap, profitMargin for
      /// growth, and waittime for the growth interval in ticks.
      /// </summary>
      public BikeBusinessScript Main = new BikeBusinessScript();

      
      /// <summary>
      /// Builds the menus before the two files are loaded. This order works because no handler
      /// reads Config or Product until an event fires.
      /// </summary>
      public SecondBusiness()
      {
            Main = new BikeBusinessScript();
            Setup();
            Tick += OnTick;
            KeyDown += OnKeyDown;
            // A 1 ms interval makes OnTick run about every frame, which the per-frame help text,
            // markers and menu processing rely on.
            Interval = 1;
         // Main.ini is loaded before Product.ini, so a Key1 entry in Product.ini replaces the one
         // read here.
         LoadIniFile(@"scripts//MethBusiness//Main.ini");
         LoadIniFile2(@"scripts//MethBusiness//Product.ini");

      }
      
      /// <summary>
      /// Creates the blip, the outer menu with its Buy, Sell and Enter children, and the five
      /// interior menus, then attaches the handlers. Handlers that hang off a menu can only be
      /// attached once that menu exists, which fixes the order below.
      /// </summary>
      private void Setup()
      {
         SetupMarker();

              // One pool for the outer menu and one per interior, so each can be opened and
              // checked with IsAnyMenuOpen on its own.
              modMenuPool = new MenuPool();

              MethMenuPool = new MenuPool();
              WeedMenuPool = new MenuPool();
              CocaineMenuPool = new MenuPool();
              MoneyPrinterMenuPool = new MenuPool();
              ForgeryMenuPool = new MenuPool();


              mainMenu = new UIMenu("Biker Buisness", "Select an Option");
              modMenuPool.Add(mainMenu);
              Buy = modMenuPool.AddSubMenu(mainMenu, "Buy");
              Sell = modMenuPool.AddSubMenu(mainMenu, "Sell");
              Enter = modMenuPool.AddSubMenu(mainMenu, "Enter");

        // These repeat the field initializers, so both places must change together if a position
        // moves.
        WeedFarmEnter = new Vector3(1040.06f, -3196f, -39f);
        ForgeryEnter = new Vector3(1172.95f, -3198f, -40f);
        MoneyPrinterEnter = new Vector3(1119.73f, -3195.24f, -41.5f);
        CocaineEnter = new Vector3(1102.73f, -3196.24f, -40.5f);
        MethLabEnter = new Vector3(1011.73f, -3201.24f, -40.5f);

        MethMenu = new Vector3(1002.34f, -3195.09f, -40f);
        CocaineMenu = new Vector3(1087.35f, -3194.24f, -40f);
        MoneyPrinterMenu = new Vector3(1135.23f, -3194.26f, -41f);
        WeedMenu = new Vector3(1041.62f, -3204.12f, -39f);
        ForgeryMenu = new Vector3(1160.96f, -3197.57f, -40f);

          // These three need Buy, Enter and Sell from just above, because each adds its "Business
          // Type" submenu under one of them.
          SetupBuy();
          SetupEnter();
          SetupSell();

          // Each interior root gets Produce and Sell children; the shipment and sell-all submenus
          // are attached to these children afterwards.
          MethUIMenu = new UIMenu("Meth Lab", "Select an Option");
          MethMenuPool.Add(MethUIMenu);
          MethProduce = MethMenuPool.AddSubMenu(MethUIMenu, "Produce");
          MethSell = MethMenuPool.AddSubMenu(MethUIMenu, "Sell");

          ForgeryUIMenu = new UIMenu("Forgery Office", "Select an Option");
          ForgeryMenuPool.Add(ForgeryUIMenu);
          ForgeryProduce = ForgeryMenuPool.AddSubMenu(ForgeryUIMenu, "Produce");
          ForgerySell = ForgeryMenuPool.AddSubMenu(ForgeryUIMenu, "Sell");

          CocaineUIMenu = new UIMenu("Cocaine Lockup", "Select an Option");
          CocaineMenuPool.Add(CocaineUIMenu);
          CocaineProduce = CocaineMenuPool.AddSubMenu(CocaineUIMenu, "Produce");
          CocaineSell = CocaineMenuPool.AddSubMenu(CocaineUIMenu, "Sell");

          WeedUIMenu = new UIMenu("Weed Farm", "Select an Option");
          WeedMenuPool.Add(WeedUIMenu);
          WeedProduce = WeedMenuPool.AddSubMenu(WeedUIMenu, "Produce");
          WeedSell = WeedMenuPool.AddSubMenu(WeedUIMenu, "Sell");

          MoneyPrinterUIMenu = new UIMenu("Money Printer", "Select an Option");
          MoneyPrinterMenuPool.Add(MoneyPrinterUIMenu);
          MoneyProduce = MoneyPrinterMenuPool.AddSubMenu(MoneyPrinterUIMenu, "Produce");
          MoneySell = MoneyPrinterMenuPool.AddSubMenu(MoneyPrinterUIMenu, "Sell");

          // Must run after the five interior roots exist, because these methods attach submenus to
          // MethProduce, MethSell and the rest; called earlier, those parents would still be null.
          SetupDifferentBusinessBuy();
          SetupDifferentBusinessSell();
      }

      /// <summary>
      /// Adds one shipment item per business under its Produce menu. The prices are 18,000 for
      /// meth, 22,000 for cocaine, 26,000 for money, 28,000 for forgery and 34,000 for weed. Each
      /// handler checks money, then the stock cap, and only then takes the money, raises the count,
      /// adds the price to the value and saves.
      /// </summary>
      private void SetupDifferentBusinessBuy()
      {
          // Created through modMenuPool but bound under MethProduce, so the main pool processes it
          // even though its parent belongs to MethMenuPool.
          UIMenu MethBuyProduce = modMenuPool.AddSubMenu(MethProduce, "Buy/Produce Meth");
          UIMenuItem ProduceMeth1 = new UIMenuItem("X1 Shipment: $18,000");
          MethBuyProduce.AddItem(ProduceMeth1);

          UIMenu CocaineBuyProduce = modMenuPool.AddSubMenu(CocaineProduce, "Buy/Produce Cocaine");
          UIMenuItem ProduceCocaine1 = new UIMenuItem("X1 Shipment: $22,000");
          CocaineBuyProduce.AddItem(ProduceCocaine1);

          UIMenu MoneyBuyProduce = modMenuPool.AddSubMenu(MoneyProduce, "Buy/Produce Fake Money");
          UIMenuItem ProduceMoney1 = new UIMenuItem("X1 Shipment: $26,000");
          MoneyBuyProduce.AddItem(ProduceMoney1);

          UIMenu ForgeryBuyProduce = modMenuPool.AddSubMenu(ForgeryProduce, "Buy/Produce Forgery Documents");
          UIMenuItem ProduceForgery1 = new UIMenuItem("X1 Shipment: $28,000");
          ForgeryBuyProduce.AddItem(ProduceForgery1);

          UIMenu WeedBuyProduce = modMenuPool.AddSubMenu(WeedProduce, "Buy/Produce Weed");
          UIMenuItem ProduceWeed1 = new UIMenuItem("X1 Shipment: $34,000");
          WeedBuyProduce.AddItem(ProduceWeed1);

          // Runs for any item chosen in this submenu. The identity test on the item object keeps
          // the logic tied to this one shipment entry.
          MethBuyProduce.OnItemSelect += (sender, item, index) =>
              {

                  if (item == ProduceMeth1)
                  {

                      // A balance exactly equal to the price passes, leaving the player at 0.
                      if (Game.Player.Money >= 18000)
                      {

                          // The cap test uses the stored count plus one with a strict less-than.
                          // With maxstocks at 5, a count of 3 becomes 4, but a count of 4 is
                          // refused because 5 < 5 is false, so the count tops out at maxstocks -
                          // 1.
                          if (Product.GetValue<int>("Setup", "MethProduct", MethProduct) + 1 < Main.maxstocks)
                          {

                              // Money is taken only after both checks pass, so a refused purchase
                              // costs nothing.
                              Game.Player.Money = Game.Player.Money - 18000;

                              // The count is re-read from Product and incremented, which keeps the
                              // field and the file in step even if the field had drifted.
                              MethProduct = Product.GetValue<int>("Setup", "MethProduct", MethProduct) + 1;
                              Product.SetValue("Setup", "MethProduct", MethProduct);

                              // Value grows by the price paid: two meth shipments with no growth
                              // in between give 36,000.
                              MethValue = Product.GetValue<float>("Setup", "MethValue", MethValue) + 18000;
                              Product.SetValue("Setup", "MethValue", MethValue);

                              // Persists count and value together, so a reload restores both.
                              Product.Save();
                          }

                          else
                          {
                              UI.Notify("Clay: Sorry Boss were full, you will need to increase max stock to buy more product");

                          }


                      }

                      else
                      {

                          UI.Notify("Clay: Sorry Boss you dont have enough money for this");

                      }

                  }

              };

          // Same flow as meth, at 22,000 per shipment, using CocaineProduct and CocaineValue.
          CocaineBuyProduce.OnItemSelect += (sender, item, index) =>
              {

                  if (item == ProduceCocaine1)
                  {

                      if (Game.Player.Money >= 22000)
                      {

                          if (Product.GetValue<int>("Setup", "CocaineProduct", CocaineProduct) + 1 < Main.maxstocks)
                          {

                              Game.Player.Money = Game.Player.Money - 22000;

                              CocaineProduct = Product.GetValue<int>("Setup", "CocaineProduct", CocaineProduct) + 1;
                              Product.SetValue("Setup", "CocaineProduct", CocaineProduct);

                              CocaineValue = Product.GetValue<float>("Setup", "CocaineValue", CocaineValue) + 22000;
                              Product.SetValue("Setup", "CocaineValue", CocaineValue);

                              Product.Save();
                          }

                          else
                          {

                              UI.Notify("Clay: Sorry Boss you dont have enough money for this");

                          }


                      }

                      else
                      {

                          UI.Notify("Clay: Sorry Boss you dont have enough money for this");

                      }

                  }

              };

          // Same flow at 26,000 per shipment, using MoneyProduct and MoneyValue.
          MoneyBuyProduce.OnItemSelect += (sender, item, index) =>
              {

                  if (item == ProduceMoney1)
                  {

                      if (Game.Player.Money >= 26000)
                      {

                          if (Product.GetValue<int>("Setup", "MoneyProduct", MoneyProduct) + 1 < Main.maxstocks)
                          {

                              Game.Player.Money = Game.Player.Money - 26000;

                              MoneyProduct = Product.GetValue<int>("Setup", "MoneyProduct", MoneyProduct) + 1;
                              Product.SetValue("Setup", "MoneyProduct", MoneyProduct);

                              MoneyValue = Product.GetValue<float>("Setup", "MoneyValue", MoneyValue) + 26000;
                              Product.SetValue("Setup", "MoneyValue", MoneyValue);

                              Product.Save();
                          }

                          else
                          {
                              UI.Notify("Clay: Sorry Boss you dont have enough money for this");

                          }


                      }

                      else
                      {

                          UI.Notify("Clay: Sorry Boss you dont have enough money for this");

                      }

                  }

              };

          // Same flow at 28,000 per shipment, using ForgeryProduct and ForgeryValue.
          ForgeryBuyProduce.OnItemSelect += (sender, item, index) =>
              {

                  if (item == ProduceForgery1)
                  {

                      if (Game.Player.Money >= 28000)
                      {

                          if (Product.GetValue<int>("Setup", "ForgeryProduct", ForgeryProduct) + 1 < Main.maxstocks)
                          {

                              Game.Player.Money = Game.Player.Money - 28000;


                              ForgeryProduct = Product.GetValue<int>("Setup", "ForgeryProduct", ForgeryProduct) + 1;
                              Product.SetValue("Setup", "ForgeryProduct", ForgeryProduct);

                              ForgeryValue = Product.GetValue<float>("Setup", "ForgeryValue", ForgeryValue) + 28000;
                              Product.SetValue("Setup", "ForgeryValue", ForgeryValue);

                              Product.Save();
                          }

                          else
                          {

                              UI.Notify("Clay: Sorry Boss you dont have enough money for this");

                          }


                      }

                      else
                      {

                          UI.Notify("Clay: Sorry Boss you dont have enough money for this");

                      }

                  }

              };

          // Same flow at 34,000 per shipment, using WeedProduct and WeedValue.
          WeedBuyProduce.OnItemSelect += (sender, item, index) =>
              {

                  if (item == ProduceWeed1)
                  {

                      if (Game.Player.Money >= 34000)
                      {


                          if (Product.GetValue<int>("Setup", "WeedProduct", WeedProduct) + 1 < Main.maxstocks)
                          {

                              Game.Player.Money = Game.Player.Money - 34000;

                              WeedProduct = Product.GetValue<int>("Setup", "WeedProduct", WeedProduct) + 1;
                              Product.SetValue("Setup", "WeedProduct", WeedProduct);

                              WeedValue = Product.GetValue<float>("Setup", "WeedValue", WeedValue) + 34000;
                              Product.SetValue("Setup", "WeedValue", WeedValue);

                              Product.Save();
                          }

                          else
                          {
                              UI.Notify("Clay: Sorry Boss you dont have enough money for this");

                          }


                      }

                      else
                      {

                          UI.Notify("Clay: Sorry Boss you dont have enough money for this");

                      }

                  }

              };
      }

      /// <summary>
      /// Adds a single "Sell All" item under each business's Sell menu. Each handler pays out the
      /// stock value as an int, then zeroes the count and the value in memory and in Product, and
      /// saves. Unlike the business sale in SetupSell, these handlers check no stock count first.
      /// </summary>
      private void SetupDifferentBusinessSell()
      {
          UIMenu MethSellAll = modMenuPool.AddSubMenu(MethSell, "Sell Meth");
          UIMenuItem SellMeth1 = new UIMenuItem("Sell All");
          MethSellAll.AddItem(SellMeth1);

          UIMenu CocaineSellAll = modMenuPool.AddSubMenu(CocaineSell, "Sell Cocaine");
          UIMenuItem SellCocaine1 = new UIMenuItem("Sell All");
          CocaineSellAll.AddItem(SellCocaine1);

          UIMenu MoneySellAll = modMenuPool.AddSubMenu(MoneySell, "Sell Fake Money");
          UIMenuItem SellMoney1 = new UIMenuItem("Sell All");
          MoneySellAll.AddItem(SellMoney1);

          UIMenu ForgerySellAll = modMenuPool.AddSubMenu(ForgerySell, "Sell Forgery Documents");
          UIMenuItem SellForgery1 = new UIMenuItem("Sell All");
          ForgerySellAll.AddItem(SellForgery1);

          UIMenu WeedSellAll = modMenuPool.AddSubMenu(WeedSell, "Sell Weed");
          UIMenuItem SellWeed1 = new UIMenuItem("Sell All");
          WeedSellAll.AddItem(SellWeed1);

          MethSellAll.OnItemSelect += (sender, item, index) =>
              {

                  if (item == SellMeth1)
                  {

                      // The float value is cast to int, which truncates: a value of 18,900.7 adds
                      // 18,900, and the fraction is lost once the value is zeroed below.
                      Game.Player.Money = Game.Player.Money + (int)Config.GetValue<float>("Setup", "MethValue", MethValue);

                      // Count and value are cleared together, so the next shipment starts from a
                      // count of 1 and that shipment's price.
                      MethProduct = 0;
                      Product.SetValue("Setup", "MethProduct", MethProduct);

                      MethValue = 0;
                      Product.SetValue("Setup", "MethValue", MethValue);

                      // A single Save writes both cleared entries.
                      Product.Save();

                  }

              };

          // Cocaine sell-all: same payout and reset, using CocaineValue and CocaineProduct.
          CocaineSellAll.OnItemSelect += (sender, item, index) =>
              {

                  if (item == SellCocaine1)
                  {

                      Game.Player.Money = Game.Player.Money + (int)Config.GetValue<float>("Setup", "CocaineValue", CocaineValue);

                      CocaineProduct = 0;
                      Product.SetValue("Setup", "CocaineProduct", CocaineProduct);

                      CocaineValue = 0;
                      Product.SetValue("Setup", "CocaineValue", CocaineValue);

                      Product.Save();

                  }

              };

          // Fake money sell-all: same payout and reset, using MoneyValue and MoneyProduct.
          MoneySellAll.OnItemSelect += (sender, item, index) =>
              {

                  if (item == SellMoney1)
                  {

                      Game.Player.Money = Game.Player.Money + (int)Config.GetValue<float>("Setup", "MoneyValue", MoneyValue);

                      MoneyProduct = 0;
                      Product.SetValue("Setup", "MoneyProduct", MoneyProduct);

                      MoneyValue = 0;
                      Product.SetValue("Setup", "MoneyValue", MoneyValue);

                      Product.Save();

                  }

              };

          // Forgery sell-all: same payout and reset, using ForgeryValue and ForgeryProduct.
          ForgerySellAll.OnItemSelect += (sender, item, index) =>
              {

                  if (item == SellForgery1)
                  {

                      Game.Player.Money = Game.Player.Money + (int)Config.GetValue<float>("Setup", "ForgeryValue", ForgeryValue);

                      ForgeryProduct = 0;
                      Product.SetValue("Setup", "ForgeryProduct", ForgeryProduct);

                      ForgeryValue = 0;
                      Product.SetValue("Setup", "ForgeryValue", ForgeryValue);

                      Product.Save();

                  }

              };

          // Weed sell-all: same payout and reset, using WeedValue and WeedProduct.
          WeedSellAll.OnItemSelect += (sender, item, index) =>
              {

                  if (item == SellWeed1)
                  {

                      Game.Player.Money = Game.Player.Money + (int)Config.GetValue<float>("Setup", "WeedValue", WeedValue);

                      WeedProduct = 0;
                      Product.SetValue("Setup", "WeedProduct", WeedProduct);

                      WeedValue = 0;
                      Product.SetValue("Setup", "WeedValue", WeedValue);

                      Product.Save();

                  }

              };
      }

      /// <summary>
      /// Lists the five businesses with prices from 950,000 to 3,000,000. A purchase sets the
      /// ownership flag and adds no stock; shipments must then be bought inside through the Produce
      /// menu.
      /// </summary>
      private void SetupBuy()
      {
              UIMenu SubBusBuy = modMenuPool.AddSubMenu(Buy, "Business Type");

              UIMenuItem Buy1 = new UIMenuItem("Buy Forgery : $950,000");
              SubBusBuy.AddItem(Buy1);
              UIMenuItem Buy2 = new UIMenuItem("Buy Money Printer : $1,250,000");
              SubBusBuy.AddItem(Buy2);
              UIMenuItem Buy3 = new UIMenuItem("Buy Weed Farm : $2,350,000");
              SubBusBuy.AddItem(Buy3);
              UIMenuItem Buy4 = new UIMenuItem("Buy Cocaine Lockup : $2,650,000");
              SubBusBuy.AddItem(Buy4);
              UIMenuItem Buy5 = new UIMenuItem("Buy Meth Lab : $3,000,000");
              SubBusBuy.AddItem(Buy5);

          // Five independent if blocks; item is a single object, so exactly one block can match
          // per selection.
          SubBusBuy.OnItemSelect += (sender, item, index) =>
          {
              if (item == Buy1)
              {
                  // Any stored value other than 1 counts as not owned, including 0 and an absent
                  // key, which falls back to the field.
                  if (Config.GetValue<int>("SubBusiness", "ForgeryBought", ForgeryBought) != 1)
                  {
                      if (Game.Player.Money >= 950000)
                      {
                          // The price is taken before the flag is written; both happen in this one
                          // handler, so there is no point where the player pays without the flag
                          // being set.
                          Game.Player.Money = Game.Player.Money - 950000;

                              ForgeryBought = 1;
                              // Written under "SubBusiness" in Product, the section LoadIniFile2
                              // reads the flags back from on the next load.
                              Product.SetValue("SubBusiness", "ForgeryBought", ForgeryBought);

                              Product.Save();

                      }

                      else
                      {

                          UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this Sub Business");

                      }

                  }

                  else
                  {

                      UI.Notify("Clay: Sorry Boss you allready own this business");

                  }

              }

              // Money printer purchase at 1,250,000, with the same owned-check, money check,
              // deduction and flag write.
              if (item == Buy2)
              {

                  if (Config.GetValue<int>("SubBusiness", "MoneyPrinterBought", MoneyPrinterBought) != 1)
                  {

                      if (Game.Player.Money >= 1250000)
                      {
                          Game.Player.Money = Game.Player.Money - 1250000;

                              MoneyPrinterBought = 1;
                              Product.SetValue("SubBusiness", "MoneyPrinterBought", MoneyPrinterBought);

                              Product.Save();

                      }

                      else
                      {

                          UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this Sub Business");

                      }

                  }

                  else
                  {

                      UI.Notify("Clay: Sorry Boss you allready own this business");

                  }


              }

              // Weed farm purchase at 2,350,000, same steps.
              if (item == Buy3)
              {

                  if (Config.GetValue<int>("SubBusiness", "WeedFarmBought", WeedFarmBought) != 1)
                  {

                      if (Game.Player.Money >= 2350000)
                      {
                          Game.Player.Money = Game.Player.Money - 2350000;

                              WeedFarmBought = 1;
                              Product.SetValue("SubBusiness", "WeedFarmBought", WeedFarmBought);

                              Product.Save();

                      }
                      else
                      {
                          UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this Sub Business");

                      }

                  }

                  else
                  {

                      UI.Notify("Clay: Sorry Boss you allready own this business");

                  }

              }

              // Cocaine lockup purchase at 2,650,000, same steps.
              if (item == Buy4)
              {
                  if (Config.GetValue<int>("SubBusiness", "CocaineBought", CocaineBought) != 1)
                  {
                      if (Game.Player.Money >= 2650000)
                      {

                          Game.Player.Money = Game.Player.Money - 2650000;

                          CocaineBought = 1;
                              Product.SetValue("SubBusiness", "CocaineBought", CocaineBought);

                              Product.Save();
                      }
                      else
                      {
                          UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this Sub Business");

                      }

                  }

                  else
                  {

                      UI.Notify("Clay: Sorry Boss you allready own this business");

                  }

              }

              // Meth lab purchase at 3,000,000, same steps.
              if (item == Buy5)
              {

                  if (Config.GetValue<int>("SubBusiness", "MethLabBought", MethLabBought) != 1)
                  {
                      if (Game.Player.Money >= 3000000)
                      {

                          Game.Player.Money = Game.Player.Money - 3000000;


                              MethLabBought = 1;
                              Product.SetValue("SubBusiness", "MethLabBought", MethLabBought);

                              Product.Save();

                      }
                      else
                      {

                          UI.Notify("Clay: Sorry Boss you dont have enough money to purchase this Sub Business");

                      }

                  }

                  else
                  {

                      UI.Notify("Clay: Sorry Boss you allready own this business");

                  }

              }



          };
      }

      /// <summary>
      /// Lists the five businesses for sale in the same order as the Buy list. Each sale needs at
      /// least one unit of stock, and a business with a count of 0 produces no effect and no
      /// notice.
      /// </summary>
      private void SetupSell()
      {
              UIMenu SubBusSell = modMenuPool.AddSubMenu(Sell, "Business Type");

              UIMenuItem Sell1 = new UIMenuItem("Sell Forgery ");
              SubBusSell.AddItem(Sell1);
              UIMenuItem Sell2 = new UIMenuItem("Sell Money Printer ");
              SubBusSell.AddItem(Sell2);
              UIMenuItem Sell3 = new UIMenuItem("Sell Weed Farm ");
              SubBusSell.AddItem(Sell3);
              UIMenuItem Sell4 = new UIMenuItem("Sell Cocaine Lockup");
              SubBusSell.AddItem(Sell4);
              UIMenuItem Sell5 = new UIMenuItem("Sell Meth Lab");
              SubBusSell.AddItem(Sell5);

              // Five independent checks, matching the selected item by object identity.
              SubBusSell.OnItemSelect += (sender, item, index) =>
                 {

                     if (item == Sell1)
                     {

                         // A business can only be sold while it holds at least one unit of
                         // product. The sale pays out the current stock value, clears ownership,
                         // count and value, and clears the ownership flag where Buy saved it.
                         if (ForgeryProduct >= 1)
                         {
                             // The in-memory count and value are what this handler tests and pays,
                             // so they must stay in step with Product; the purchase, sell-all and
                             // load code all assign them.
                             ForgeryBought = 0;
                             ForgeryProduct = 0;
                             // The payout truncates like sell-all: a ForgeryValue of 56,000.9 adds
                             // 56,000.
                             Game.Player.Money = Game.Player.Money + (int)ForgeryValue;
                             ForgeryValue = 0;


                             Product.SetValue("Setup", "ForgeryValue", ForgeryValue);
                             Product.SetValue("Setup", "ForgeryProduct", ForgeryProduct);
                             Product.SetValue("SubBusiness", "ForgeryBought", ForgeryBought);
                             // Saves value, count and flag together, so after a reload the
                             // business shows as unowned with empty stock.
                             Product.Save();
                             UI.Notify("Forgery Sold");
                         }

                     }

                     // Money printer sale, gated on MoneyProduct being at least 1.
                     if (item == Sell2)
                     {

                         if (MoneyProduct >= 1)
                         {
                             MoneyPrinterBought = 0;
                             MoneyProduct = 0;
                             Game.Player.Money = Game.Player.Money + (int)MoneyValue;
                             MoneyValue = 0;


                             Product.SetValue("Setup", "MoneyValue", MoneyValue);
                             Product.SetValue("Setup", "MoneyProduct", MoneyProduct);
                             Product.SetValue("SubBusiness", "MoneyPrinterBought", MoneyPrinterBought);
                             Product.Save();
                             UI.Notify("Money Printer Sold");
                         }

                     }

                     // Weed farm sale, gated on WeedProduct being at least 1.
                     if (item == Sell3)
                     {

                         if (WeedProduct >= 1)
                         {
                             WeedFarmBought = 0;
                             WeedProduct = 0;
                             Game.Player.Money = Game.Player.Money + (int)WeedValue;
                             WeedValue = 0;


                             Product.SetValue("Setup", "WeedValue", WeedValue);
                             Product.SetValue("Setup", "WeedProduct", WeedProduct);
                             Product.SetValue("SubBusiness", "WeedFarmBought", WeedFarmBought);
                             Product.Save();
                             UI.Notify("Weed Farm Sold");
                         }

                     }

                     // Cocaine lockup sale, gated on CocaineProduct being at least 1.
                     if (item == Sell4)
                     {

                         if (CocaineProduct >= 1)
                         {
                             CocaineBought = 0;
                             CocaineProduct = 0;
                             Game.Player.Money = Game.Player.Money + (int)CocaineValue;
                             CocaineValue = 0;

                             Product.SetValue("Setup", "CocaineValue", CocaineValue);
                             Product.SetValue("Setup", "CocaineProduct", CocaineProduct);
                             Product.SetValue("SubBusiness", "CocaineBought", CocaineBought);
                             Product.Save();
                             UI.Notify("Cocaine Lockup Sold");
                         }

                     }

                     // Meth lab sale, gated on MethProduct being at least 1.
                     if (item == Sell5)
                     {

                         if (MethProduct >= 1)
                         {

                             MethLabBought = 0;
                             MethProduct = 0;
                             Game.Player.Money = Game.Player.Money + (int)MethValue;
                             MethValue = 0;


                             Product.SetValue("Setup", "MethValue", MethValue);
                             Product.SetValue("Setup", "MethProduct", MethProduct);
                             Product.SetValue("SubBusiness", "MethLabBought", MethLabBought);
                             Product.Save();
                             UI.Notify("Meth Lab Sold");
                         }

                     }
                 };
      }

      /// <summary>
      /// Teleports the player into an owned business's interior. The item order differs from Buy
      /// and Sell: the fourth entry is the meth lab and the fifth is the cocaine lockup. Each
      /// branch fades out, runs two raw-hash natives, moves the player, and fades back in.
      /// </summary>
      private void SetupEnter()
      {
              UIMenu SubBusEnter = modMenuPool.AddSubMenu(Enter, "Business Type");

              UIMenuItem Enter1 = new UIMenuItem("Enter Forgery ");
              SubBusEnter.AddItem(Enter1);
              UIMenuItem Enter2 = new UIMenuItem("Enter Money Printer ");
              SubBusEnter.AddItem(Enter2);
              UIMenuItem Enter3 = new UIMenuItem("Enter Weed Farm ");
              SubBusEnter.AddItem(Enter3);
              UIMenuItem Enter4 = new UIMenuItem("Enter Meth Lab ");
              SubBusEnter.AddItem(Enter4);
              UIMenuItem Enter5 = new UIMenuItem("Enter Cocaine Lockup");
              SubBusEnter.AddItem(Enter5);

          // An unowned business is ignored without any notice.
          SubBusEnter.OnItemSelect += (sender, item, index) =>
              {

                  if (item == Enter1)
                  {

                      // Entry needs the flag to equal exactly 1.
                      if (Config.GetValue<int>("SubBusiness", "ForgeryBought", ForgeryBought) == 1)
                      {

                          // Fading out and waiting the same 300 ms puts the screen fully black
                          // before the interior calls and the teleport, which hides the move.
                          Game.FadeScreenOut(300);
                          Script.Wait(300);
                          // The first raw-hash native takes this placement name string. The second
                          // takes the interior ID looked up at a fixed point inside, which is a
                          // different position from the spawn point ForgeryEnter.
                          Function.Call((Hash)0x41B4893843BBDB74, "bkr_biker_interior_placement_interior_6_biker_dlc_int_ware05_milo");
                          int interiorID = Function.Call<int>(Hash.GET_INTERIOR_AT_COORDS, 1165f, -3196.6f, -39.01306f);
                          Function.Call((Hash)0x41F37C3427C75AE0, interiorID);
                          // The spawn point is also the exit trigger, so pressing Key1 right after
                          // arrival sends the player back out.
                          Game.Player.Character.Position = ForgeryEnter;
                          // A short pause before the 1,200 ms fade-in, so the fade starts only
                          // after the move.
                          Script.Wait(300);
                          Game.FadeScreenIn(1200);

                      }

                  }

                  // Money printer entry with its own placement name, interior lookup point and
                  // MoneyPrinterEnter spawn.
                  if (item == Enter2)
                  {

                      if (Config.GetValue<int>("SubBusiness", "MoneyPrinterBought", MoneyPrinterBought) == 1)
                      {

                          Game.FadeScreenOut(300);
                          Script.Wait(300);
                          Function.Call((Hash)0x41B4893843BBDB74, "bkr_biker_interior_placement_interior_5_biker_dlc_int_ware04_milo");
                          int interiorID = Function.Call<int>(Hash.GET_INTERIOR_AT_COORDS, 1121.897f, -3195.338f, -40.4025f);
                          Function.Call((Hash)0x41F37C3427C75AE0, interiorID);
                          Game.Player.Character.Position = MoneyPrinterEnter;
                          Script.Wait(300);
                          Game.FadeScreenIn(1200);

                      }

                  }

                  // Weed farm entry, spawning at WeedFarmEnter.
                  if (item == Enter3)
                  {

                      if (Config.GetValue<int>("SubBusiness", "WeedFarmBought", WeedFarmBought) == 1)
                      {

                          Game.FadeScreenOut(300);
                          Script.Wait(300);
                          Function.Call((Hash)0x41B4893843BBDB74, "bkr_biker_interior_placement_interior_3_biker_dlc_int_ware02_milo");
                          int interiorID = Function.Call<int>(Hash.GET_INTERIOR_AT_COORDS, 1051.491f, -3196.536f, -39.14842f);
                          Function.Call((Hash)0x41F37C3427C75AE0, interiorID);
                          Game.Player.Character.Position = WeedFarmEnter;
                          Script.Wait(300);
                          Game.FadeScreenIn(1200);

                      }

                  }

                  // Meth lab entry, the fourth menu item, spawning at MethLabEnter.
                  if (item == Enter4)
                  {

                      if (Config.GetValue<int>("SubBusiness", "MethLabBought", MethLabBought) == 1)
                      {

                          Game.FadeScreenOut(300);
                          Script.Wait(300);
                          Function.Call((Hash)0x41B4893843BBDB74, "bkr_biker_interior_placement_interior_2_biker_dlc_int_ware01_milo");
                          int interiorID = Function.Call<int>(Hash.GET_INTERIOR_AT_COORDS, 1009.5f, -3196.600f, -38.99682f);
                          Function.Call((Hash)0x41F37C3427C75AE0, interiorID);
                          Game.Player.Character.Position = MethLabEnter;
                          Script.Wait(300);
                          Game.FadeScreenIn(1200);
                      }

                  }

                  // Cocaine lockup entry, the fifth menu item, spawning at CocaineEnter.
                  if (item == Enter5)
                  {

                      if (Config.GetValue<int>("SubBusiness", "CocaineBought", CocaineBought) == 1)
                      {

                          Game.FadeScreenOut(300);
                          Script.Wait(300);
                          Function.Call((Hash)0x41B4893843BBDB74, "bkr_biker_interior_placement_interior_4_biker_dlc_int_ware03_milo");
                          int interiorID = Function.Call<int>(Hash.GET_INTERIOR_AT_COORDS, 1093.6f, -3196.600f, -38.99841f);
                          Function.Call((Hash)0x41F37C3427C75AE0, interiorID);
                          Game.Player.Character.Position = CocaineEnter;
                          Script.Wait(300);
                          Game.FadeScreenIn(1200);

                      }

                  }

              };

      }

      /// <summary>
      /// Removes the map blip when the script is disposed, so it does not outlive the script; the
      /// null test covers the case where no blip was created.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (businessBlip != null) businessBlip.Remove();

         }



      }

      /// <summary>
      /// Places a short-range blip at the outside location. It starts white, and OnTick turns it
      /// yellow once the purchase flag reads 1.
      /// </summary>
      private void SetupMarker()
      {
          businessBlip = World.CreateBlip(SecondBusinessLoc);
          businessBlip.Sprite = BlipSprite.Weed;
          businessBlip.Name = "Biker's Business";
          businessBlip.Color = BlipColor.White;
          businessBlip.IsShortRange = true;

      }

      /// <summary>
      /// Every block runs on each key press; they are separate ifs, not else-ifs. No two of the
      /// outer, menu and entry points lie within 4 units of each other, so a player can be within 2
      /// units of at most one, and one press triggers at most one action.
      /// </summary>
      private void OnKeyDown(object sender, KeyEventArgs e)
      {

              // The toggle runs only while no menu of this pool is open, so this key press can
              // only open the menu, not close it.
              if (e.KeyCode == Key1 && !modMenuPool.IsAnyMenuOpen())
              {

                  // The interior menus below are gated by this same PurchasedSecondBusiness flag,
                  // not by the individual business ownership flags.
                  if (Config.GetValue<int>("Setup", "PurchasedSecondBusiness", secondBuisnessBought) == 1)
                  {

                      // The 2-unit trigger radius is smaller than the 3-unit help prompt radius in
                      // OnTick, so the prompt appears before the key works.
                      if (World.GetDistance(Game.Player.Character.Position, SecondBusinessLoc) < 2)
                      {

                          mainMenu.Visible = !mainMenu.Visible;

                      }

                  }

              }

              // Opens the meth lab menu when the player is at MethMenu.
              if (e.KeyCode == Key1 && !MethMenuPool.IsAnyMenuOpen())
              {

                  if (Config.GetValue<int>("Setup", "PurchasedSecondBusiness", secondBuisnessBought) == 1)
                  {

                      if (World.GetDistance(Game.Player.Character.Position, MethMenu) < 2)
                      {

                          MethUIMenu.Visible = !MethUIMenu.Visible;

                      }

                  }

              }

              // Opens the cocaine menu at CocaineMenu.
              if (e.KeyCode == Key1 && !CocaineMenuPool.IsAnyMenuOpen())
              {

                  if (Config.GetValue<int>("Setup", "PurchasedSecondBusiness", secondBuisnessBought) == 1)
                  {

                      if (World.GetDistance(Game.Player.Character.Position, CocaineMenu) < 2)
                      {

                          CocaineUIMenu.Visible = !CocaineUIMenu.Visible;

                      }

                  }

              }

              // Opens the weed farm menu at WeedMenu.
              if (e.KeyCode == Key1 && !WeedMenuPool.IsAnyMenuOpen())
              {

                  if (Config.GetValue<int>("Setup", "PurchasedSecondBusiness", secondBuisnessBought) == 1)
                  {

                      if (World.GetDistance(Game.Player.Character.Position, WeedMenu) < 2)
                      {

                          WeedUIMenu.Visible = !WeedUIMenu.Visible;

                      }

                  }

              }

              // Opens the forgery menu at ForgeryMenu.
              if (e.KeyCode == Key1 && !ForgeryMenuPool.IsAnyMenuOpen())
              {

                  if (Config.GetValue<int>("Setup", "PurchasedSecondBusiness", secondBuisnessBought) == 1)
                  {

                      if (World.GetDistance(Game.Player.Character.Position, ForgeryMenu) < 2)
                      {

                          ForgeryUIMenu.Visible = !ForgeryUIMenu.Visible;

                      }

                  }

              }

              // Opens the money printer menu at MoneyPrinterMenu.
              if (e.KeyCode == Key1 && !MoneyPrinterMenuPool.IsAnyMenuOpen())
              {

                  if (Config.GetValue<int>("Setup", "PurchasedSecondBusiness", secondBuisnessBought) == 1)
                  {

                      if (World.GetDistance(Game.Player.Character.Position, MoneyPrinterMenu) < 2)
                      {

                          MoneyPrinterUIMenu.Visible = !MoneyPrinterUIMenu.Visible;

                      }

                  }

              }

              // Exit from the forgery interior: standing within 2 units of ForgeryEnter while
              // owning it fades out over 600 ms, moves the player to SecondBusinessLoc, and fades
              // back in over 1,200 ms.
              if (e.KeyCode == Key1)
              {

                  if (World.GetDistance(Game.Player.Character.Position, ForgeryEnter) < 2)
                  {

                      if (Config.GetValue<int>("SubBusiness", "ForgeryBought", ForgeryBought) == 1)
                      {

                          Game.FadeScreenOut(600);
                          Script.Wait(600);
                          Game.Player.Character.Position = SecondBusinessLoc;
                          Script.Wait(600);
                          Game.FadeScreenIn(1200);

                      }

                  }

              }

              // Exit from the weed farm, with the same timing and destination.
              if (e.KeyCode == Key1)
              {

                  if (World.GetDistance(Game.Player.Character.Position, WeedFarmEnter) < 2)
                  {

                      if (Config.GetValue<int>("SubBusiness", "WeedFarmBought", WeedFarmBought) == 1)
                      {

                          Game.FadeScreenOut(600);
                          Script.Wait(600);
                          Game.Player.Character.Position = SecondBusinessLoc;
                          Script.Wait(600);
                          Game.FadeScreenIn(1200);

                      }

                  }

              }

              // Exit from the money printer, with the same timing and destination.
              if (e.KeyCode == Key1)
              {

                  if (World.GetDistance(Game.Player.Character.Position, MoneyPrinterEnter) < 2)
                  {

                      if (Config.GetValue<int>("SubBusiness", "MoneyPrinterBought", MoneyPrinterBought) == 1)
                      {

                          Game.FadeScreenOut(600);
                          Script.Wait(600);
                          Game.Player.Character.Position = SecondBusinessLoc;
                          Script.Wait(600);
                          Game.FadeScreenIn(1200);

                      }

                  }

              }

              // Exit from the cocaine lockup, with the same timing and destination.
              if (e.KeyCode == Key1)
              {

                  if (World.GetDistance(Game.Player.Character.Position, CocaineEnter) < 2)
                  {

                      if (Config.GetValue<int>("SubBusiness", "CocaineBought", CocaineBought) == 1)
                      {

                          Game.FadeScreenOut(600);
                          Script.Wait(600);
                          Game.Player.Character.Position = SecondBusinessLoc;
                          Script.Wait(600);
                          Game.FadeScreenIn(1200);

                      }

                  }

              }

              // Exit from the meth lab, with the same timing and destination.
              if (e.KeyCode == Key1)
              {

                  if (World.GetDistance(Game.Player.Character.Position, MethLabEnter) < 2)
                  {

                      if (Config.GetValue<int>("SubBusiness", "MethLabBought", MethLabBought) == 1)
                      {

                          Game.FadeScreenOut(600);
                          Script.Wait(600);
                          Game.Player.Character.Position = SecondBusinessLoc;
                          Script.Wait(600);
                          Game.FadeScreenIn(1200);

                      }

                  }

              }
      }

      /// <summary>
      /// Loads Config and reads Key1 and the purchase flag, using the current field values as
      /// defaults for missing keys. Any exception shows a red notice and leaves every field as it
      /// was.
      /// </summary>
      private void LoadIniFile(String iniName)
      {
         try
         {

           Config = ScriptSettings.Load(iniName);

           Key1 = Config.GetValue<Keys>("Configurations", "Key1", Key1);

         // This result only matters as the default for the later PurchasedSecondBusiness reads.
         secondBuisnessBought = Config.GetValue<int>("Setup", "PURCHASEDSECONDBUSINESS", secondBuisnessBought);

         }

         catch (Exception)
         {
            UI.Notify("~r~Error~w~: Config.ini Failed To Load.");
         }
      }
      /// <summary>
      /// Loads Product and restores every count, value and ownership flag. The fields' starting
      /// zeros act as defaults, so a new or empty file begins with nothing owned and no stock.
      /// </summary>
      private void LoadIniFile2(String iniName)
      {
         try
         {

              Product = ScriptSettings.Load(iniName);

              // Runs after LoadIniFile, so a Key1 entry here replaces the one from Main.ini.
              Key1 = Product.GetValue<Keys>("Configurations", "Key1", Key1);


              MethProduct = Product.GetValue<int>("Setup", "MethProduct", MethProduct);
              MethValue = Product.GetValue<float>("Setup", "MethValue", MethValue);

              CocaineProduct = Product.GetValue<int>("Setup", "CocaineProduct", CocaineProduct);
              CocaineValue = Product.GetValue<float>("Setup", "CocaineValue", CocaineValue);

              MoneyProduct = Product.GetValue<int>("Setup", "MoneyProduct", MoneyProduct);
              MoneyValue = Product.GetValue<float>("Setup", "MoneyValue", MoneyValue);

              ForgeryProduct = Product.GetValue<int>("Setup", "ForgeryProduct", ForgeryProduct);
              ForgeryValue = Product.GetValue<float>("Setup", "ForgeryValue", ForgeryValue);

              WeedProduct = Product.GetValue<int>("Setup", "WeedProduct", WeedProduct);
              WeedValue = Product.GetValue<float>("Setup", "WeedValue", WeedValue);

              // Ownership is kept here, where Buy saves it.
              ForgeryBought = Product.GetValue<int>("SubBusiness", "ForgeryBought", ForgeryBought);
              WeedFarmBought = Product.GetValue<int>("SubBusiness", "WeedFarmBought", WeedFarmBought);
              MoneyPrinterBought = Product.GetValue<int>("SubBusiness", "MoneyPrinterBought", MoneyPrinterBought);
              MethLabBought = Product.GetValue<int>("SubBusiness", "MethLabBought", MethLabBought);
              CocaineBought = Product.GetValue<int>("SubBusiness", "CocaineBought", CocaineBought);

          }

         catch (Exception)
         {
             UI.Notify("~r~Error~w~: Config.ini Failed To Load.");
         }
      }

   

      /// <summary>
      /// Compounds all five stock values by the same factor, reading each from Product, writing all
      /// five back and saving once.
      /// </summary>
      public void IncreaseValue(float profitMargin)
      {
          // E is the margin divided by 100. With E at 0.05, a stored value of 18,000 becomes
          // 18,000 + 900 = 18,900.
          float E = Main.profitMargin / 100;

          // Reading the saved figure makes growth compound: at 0.05, 18,000 becomes 18,900 and
          // then 19,845. A value of 0 stays 0, so empty businesses never gain value.
          float MethSavedValue = Product.GetValue<float>("Setup", "MethValue", MethValue);
          MethValue = MethSavedValue + (MethSavedValue * E);

          float CocaineSavedValue = Product.GetValue<float>("Setup", "CocaineValue", CocaineValue);
          CocaineValue = CocaineSavedValue + (CocaineSavedValue * E);

          float MoneySavedValue = Product.GetValue<float>("Setup", "MoneyValue", MoneyValue);
          MoneyValue = MoneySavedValue + (MoneySavedValue * E);

          float ForgerySavedValue = Product.GetValue<float>("Setup", "ForgeryValue", ForgeryValue);
          ForgeryValue = ForgerySavedValue + (ForgerySavedValue * E);

          float WeedSavedValue = Product.GetValue<float>("Setup", "WeedValue", WeedValue);
          WeedValue = WeedSavedValue + (WeedSavedValue * E);


          // All five are written before a single Save, so the file is rewritten once per growth
          // step.
          Product.SetValue("Setup", "MethValue", MethValue);
          Product.SetValue("Setup", "CocaineValue", CocaineValue);
          Product.SetValue("Setup", "MoneyValue", MoneyValue);
          Product.SetValue("Setup", "ForgeryValue", ForgeryValue);
          Product.SetValue("Setup", "WeedValue", WeedValue);



          Product.Save();
      }

      /// <summary>
      /// Builds on-screen help text with three natives in sequence: a raw-hash call with "STRING",
      /// the text added as a substring, and then END_TEXT_COMMAND_DISPLAY_HELP. The text must be
      /// added between the first and last calls.
      /// </summary>
      private void DisplayHelpTextThisFrame(string text)
      {
          Function.Call((Hash)0x8509B634FBE7DA11, "STRING");

          Function.Call(Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME, text);

          Function.Call(Hash.END_TEXT_COMMAND_DISPLAY_HELP, 0, 0, 1, -1);
      }

      /// <summary>
      /// Runs every tick. It processes all six menu pools, shows the prompt near the outside spot,
      /// draws markers, recolours the blip, and advances the growth timer.
      /// </summary>
      private void OnTick(object sender, EventArgs e)
      {


              // Each pool must be processed every tick for its menus to draw and take input; the
              // null tests cover ticks before Setup has created the pools.
              if (modMenuPool != null)
              {

                  modMenuPool.ProcessMenus();

              }

              if (MethMenuPool != null)
              {
                  MethMenuPool.ProcessMenus();
              }

              if (CocaineMenuPool != null)
              {
                  CocaineMenuPool.ProcessMenus();
              }

              if (WeedMenuPool != null)
              {
                  WeedMenuPool.ProcessMenus();
              }

              if (ForgeryMenuPool != null)
              {
                  ForgeryMenuPool.ProcessMenus();
              }

              if (MoneyPrinterMenuPool != null)
              {
                  MoneyPrinterMenuPool.ProcessMenus();
              }


          // The prompt shows within 3 units, slightly beyond the 2-unit radius where Key1 acts.
          if (World.GetDistance(Game.Player.Character.Position, SecondBusinessLoc) < 3)
          {
              DisplayHelpTextThisFrame("Press " + Key1 + " enter sub business");
          }

          // The outside marker is drawn from 100 units away, while the interior markers below use
          // 25.
          if (World.GetDistance(Game.Player.Character.Position, SecondBusinessLoc) < 100)
          World.DrawMarker(MarkerType.VerticalCylinder, SecondBusinessLoc, Vector3.Zero, Vector3.Zero, new Vector3(1, 1, 1), System.Drawing.Color.Yellow);


          // Entry-point markers show where the exit key works inside each interior.
          if (World.GetDistance(Game.Player.Character.Position, WeedFarmEnter) < 25)
          World.DrawMarker(MarkerType.VerticalCylinder, WeedFarmEnter, Vector3.Zero, Vector3.Zero, new Vector3(1, 1, 1), System.Drawing.Color.Yellow);

          if (World.GetDistance(Game.Player.Character.Position, MoneyPrinterEnter) < 25)
          World.DrawMarker(MarkerType.VerticalCylinder, MoneyPrinterEnter, Vector3.Zero, Vector3.Zero, new Vector3(1, 1, 1), System.Drawing.Color.Yellow);

          if (World.GetDistance(Game.Player.Character.Position, ForgeryEnter) < 25)
          World.DrawMarker(MarkerType.VerticalCylinder, ForgeryEnter, Vector3.Zero, Vector3.Zero, new Vector3(1, 1, 1), System.Drawing.Color.Yellow);

          if (World.GetDistance(Game.Player.Character.Position, CocaineEnter) < 25)
          World.DrawMarker(MarkerType.VerticalCylinder, CocaineEnter, Vector3.Zero, Vector3.Zero, new Vector3(1, 1, 1), System.Drawing.Color.Yellow);

          if (World.GetDistance(Game.Player.Character.Position, MethLabEnter) < 25)
              World.DrawMarker(MarkerType.VerticalCylinder, MethLabEnter, Vector3.Zero, Vector3.Zero, new Vector3(1, 1, 1), System.Drawing.Color.Yellow);



          // Menu-point markers show where Key1 opens each interior's menu.
          if (World.GetDistance(Game.Player.Character.Position, MoneyPrinterMenu) < 25)
          World.DrawMarker(MarkerType.VerticalCylinder, MoneyPrinterMenu, Vector3.Zero, Vector3.Zero, new Vector3(1, 1, 1), System.Drawing.Color.Yellow);

          if (World.GetDistance(Game.Player.Character.Position, WeedMenu) < 25)
          World.DrawMarker(MarkerType.VerticalCylinder, WeedMenu, Vector3.Zero, Vector3.Zero, new Vector3(1, 1, 1), System.Drawing.Color.Yellow);

          if (World.GetDistance(Game.Player.Character.Position, ForgeryMenu) < 25)
          World.DrawMarker(MarkerType.VerticalCylinder, ForgeryMenu, Vector3.Zero, Vector3.Zero, new Vector3(1, 1, 1), System.Drawing.Color.Yellow);

          if (World.GetDistance(Game.Player.Character.Position, CocaineMenu) < 25)
          World.DrawMarker(MarkerType.VerticalCylinder, CocaineMenu, Vector3.Zero, Vector3.Zero, new Vector3(1, 1, 1), System.Drawing.Color.Yellow);

          if (World.GetDistance(Game.Player.Character.Position, MethMenu) < 25)
              World.DrawMarker(MarkerType.VerticalCylinder, MethMenu, Vector3.Zero, Vector3.Zero, new Vector3(1, 1, 1), System.Drawing.Color.Yellow);

          // Re-read every tick, so the blip turns yellow as soon as the flag in Config reads 1.
          if (Config.GetValue<int>("Setup", "PurchasedSecondBusiness", secondBuisnessBought) == 1)
          {
              businessBlip.Color = BlipColor.Yellow;
          }
          // Counting example with waittime 3: ticks raise timer to 1, 2 and 3, and on the tick it
          // reaches 3 the block below runs growth and resets timer to 0, so growth happens once
          // every 3 ticks.
          if (timer != Main.waittime)
          {

              timer++;
          }

          if (timer == Main.waittime)
          {
              // Growth is saved straight to Product, so the compounded values survive a reload.
              IncreaseValue(Main.profitMargin);
              timer = 0;
          }

      }
   }
}
