// Stand-in for the game's script host (the GTA namespace): a plain world that keeps entities, blips
// and the player, and prints what a player would see as it happens. Nothing is rendered.
using System.Collections.Generic;
using System.Drawing;
using GTA.Math;

namespace GTA
{
    public enum PedHash { Clay, Cop01SFY, Cop01SMY }

    public enum VehicleHash
    {
        APC, Avarus, Chimera, Daemon, Daemon2, Dune, Dune3, DuneLoader, Gargoyle, Hexer, Hotknife, Innovation,
        Nightblade, Police, Ratbike, Rebel, Rhino, Sanctus, Slamvan2, Wolfsbane, Zombiea, Zombieb
    }

    public enum WeaponHash { APPistol, AutoShotgun, CompactGrenadeLauncher, CompactRifle, DoubleBarrelShotgun, SMG }

    public enum BlipSprite { Enemy, GunCar, Key, Marijuana, Tank, Weed }

    public enum BlipColor { White, Red, Yellow }

    public enum MarkerType { VerticalCylinder }

    public enum VehicleSeat { Driver, Passenger }

    public struct Model
    {
        readonly string name;

        public Model(int hash)
        {
            name = hash.ToString();
        }

        Model(string name)
        {
            this.name = name;
        }

        public static implicit operator Model(PedHash hash)
        {
            return new Model(hash.ToString());
        }

        public static implicit operator Model(VehicleHash hash)
        {
            return new Model(hash.ToString());
        }

        public override string ToString()
        {
            return name;
        }
    }

    public static class UI
    {
        /// <summary>
        /// Returns nothing here, whereas in ScriptHookVDotNet, Notify returns the handle of the
        /// notification it posts.
        /// </summary>
        public static void Notify(string message)
        {
            ScriptHost.Print("notice: " + message);
        }
    }

    public static class Game
    {
        public static Player Player { get; internal set; }

        /// <summary>
        /// The time is ignored and the fade is only printed, whereas the game fades the screen over
        /// that many milliseconds; the same holds for FadeScreenIn.
        /// </summary>
        public static void FadeScreenOut(int time)
        {
            ScriptHost.Print("the screen fades out");
        }

        public static void FadeScreenIn(int time)
        {
            ScriptHost.Print("the screen fades in");
        }
    }

    public sealed class Player
    {
        int wantedLevel;

        public int Money { get; set; }

        public Ped Character { get; internal set; }

        public int WantedLevel
        {
            get { return wantedLevel; }
            set
            {
                wantedLevel = value;
                ScriptHost.Print("wanted level: " + value);
            }
        }
    }

    public abstract class Entity
    {
        internal readonly int Id = World.NextId();
        readonly string kind;
        Vector3 position;

        internal Entity(string kind, string model, Vector3 position)
        {
            this.kind = kind;
            this.position = position;
            IsAlive = true;
            World.Entities.Add(this);
            ScriptHost.Print(this + " (" + model + ") created at " + position);
        }

        /// <summary>
        /// Changes only through the host's kill command and respawn, whereas in the game it follows
        /// the entity's health.
        /// </summary>
        public bool IsAlive { get; internal set; }

        public Vector3 Position
        {
            get { return position; }
            set
            {
                position = value;
                if (this == Game.Player.Character) ScriptHost.Print("the player is moved to " + value);
            }
        }

        public void Delete()
        {
            if (World.Entities.Remove(this)) ScriptHost.Print(this + " deleted");
        }

        public override string ToString()
        {
            return kind + " " + Id;
        }
    }

    public sealed class Ped : Entity
    {
        internal Ped(string model, Vector3 position) : base("ped", model, position)
        {
            Task = new Tasks();
            Weapons = new WeaponCollection(this);
        }

        public Tasks Task { get; private set; }

        public WeaponCollection Weapons { get; private set; }

        /// <summary>Peds face north here, so an offset's Y is ahead of them.</summary>
        public Vector3 GetOffsetInWorldCoords(Vector3 offset)
        {
            return new Vector3(Position.X + offset.X, Position.Y + offset.Y, Position.Z + offset.Z);
        }
    }

    public sealed class Vehicle : Entity
    {
        readonly Dictionary<VehicleSeat, Ped> seats = new Dictionary<VehicleSeat, Ped>();

        internal Vehicle(Model model, Vector3 position) : base("vehicle", model.ToString(), position)
        {
        }

        public bool IsDriveable { get; set; }

        public Ped CreatePedOnSeat(VehicleSeat seat, Model model)
        {
            return seats[seat] = new Ped(model.ToString(), Position);
        }

        public Ped GetPedOnSeat(VehicleSeat seat)
        {
            Ped ped;
            return seats.TryGetValue(seat, out ped) ? ped : null;
        }
    }

    /// <summary>The game's AI is not rebuilt: tasks are taken and nothing follows.</summary>
    public sealed class Tasks
    {
        public void WanderAround()
        {
        }

        public void FightAgainst(Ped target)
        {
        }

        public void ShootAt(Ped target)
        {
        }

        public void FleeFrom(Ped ped)
        {
        }

        public void DriveTo(Vehicle vehicle, Vector3 target, float radius, float speed, int drivingstyle)
        {
        }
    }

    public sealed class Weapon
    {
        public int Ammo { get; set; }
    }

    public sealed class WeaponCollection
    {
        readonly Ped owner;
        readonly Dictionary<WeaponHash, Weapon> weapons = new Dictionary<WeaponHash, Weapon>();

        internal WeaponCollection(Ped owner)
        {
            this.owner = owner;
        }

        public Weapon Current { get; private set; }

        /// <summary>
        /// isAmmoLoaded is ignored, and rounds add up with no cap, whereas the game limits each
        /// weapon's ammo.
        /// </summary>
        public Weapon Give(WeaponHash hash, int ammo, bool equipNow, bool isAmmoLoaded)
        {
            Weapon weapon;
            if (!weapons.TryGetValue(hash, out weapon)) weapons[hash] = weapon = new Weapon();
            weapon.Ammo += ammo;
            if (equipNow) Current = weapon;
            ScriptHost.Print(owner + " is given " + hash + " with " + ammo + " rounds");
            return weapon;
        }
    }

    public sealed class Blip
    {
        internal readonly int Id = World.NextId();
        BlipSprite sprite;

        internal Blip(Vector3 position)
        {
            Position = position;
            World.Blips.Add(this);
            ScriptHost.Print("blip " + Id + " created at " + position);
        }

        public BlipSprite Sprite
        {
            get { return sprite; }
            set
            {
                sprite = value;
                ScriptHost.Print("blip " + Id + " shows " + value);
            }
        }

        public BlipColor Color { get; set; }

        public string Name { get; set; }

        public bool IsShortRange { get; set; }

        public Vector3 Position { get; set; }

        public void Remove()
        {
            if (World.Blips.Remove(this)) ScriptHost.Print("blip " + Id + " removed");
        }
    }

    public static class World
    {
        internal static readonly List<Entity> Entities = new List<Entity>();
        internal static readonly List<Blip> Blips = new List<Blip>();
        /// <summary>What the last tick drew: help text and markers.</summary>
        internal static readonly List<string> Frame = new List<string>();
        static int lastId;

        internal static int NextId()
        {
            return ++lastId;
        }

        internal static void Reset()
        {
            Entities.Clear();
            Blips.Clear();
            Frame.Clear();
            lastId = 0;
            Game.Player = new Player();
            Game.Player.Character = new Ped("player", Vector3.Zero);
        }

        public static Blip CreateBlip(Vector3 position)
        {
            return new Blip(position);
        }

        public static Ped CreatePed(Model model, Vector3 position)
        {
            return new Ped(model.ToString(), position);
        }

        public static Vehicle CreateVehicle(Model model, Vector3 position)
        {
            return new Vehicle(model, position);
        }

        public static float GetDistance(Vector3 origin, Vector3 destination)
        {
            return origin.DistanceTo(destination);
        }

        /// <summary>
        /// Only the type and position are kept; direction, rotation, scale and colour are ignored.
        /// </summary>
        public static void DrawMarker(MarkerType type, Vector3 pos, Vector3 dir, Vector3 rot, Vector3 scale, Color color)
        {
            Frame.Add("marker: " + type + " at " + pos);
        }
    }
}
