using UnityEngine;

namespace LordaVel
{
    public partial class Content : MonoBehaviour, IParasiteHolder
    {
#if CONTENT_GEN_REPEATS // these fields are declared, with their initialisers, in Content.cs and Content.Loading.cs
        /// <summary>
        /// Each category field is replaced with a new instance every time _InitilizeCategoryLists
        /// runs. Any values assigned in the inspector or by other code before that call are
        /// discarded.
        /// </summary>
        public EntityCategory Friends;
        public EntityCategory LightBulbLED18Watt;
        public EntityCategory LightBulbHalogen77Watt;
        public EntityCategory LightBulb100Watt;
        public EntityCategory Screws_PetShop_Waterpump;
        public EntityCategory Sockets_PetShop_Seawater;
        public EntityCategory ScrewSlots_PetShop_Waterpump;
        public EntityCategory LightBulbs_PetShop_Seawater;
        public EntityCategory Fish_PetShop_Freshwater;
        public EntityCategory LightBulbHalogenMetal70Watt;
        public EntityCategory Fish_PetShop_Seawater;
        public EntityCategory Corals_PetShop_Seawater;
        public EntityCategory Anemones_PetShop_Seawater;
        public EntityCategory CompleteCells_RepairCafe_WorkBench;
        public EntityCategory CraftedSolders_RepairCafe_WorkBench;
        public EntityCategory SolderChargers_RepairCafe_WorkBench;
        public EntityCategory ScrewHexagons_MusicStore_Ventilation;
        public EntityCategory ScrewCrosss_MusicStore_Ventilation;
        public EntityCategory StancePositions_MusicStore;
        public EntityCategory ScrewSlotClamps_MusicStore_Ventilation;
        public EntityCategory ScrewSlotGears_MusicStore_Ventilation;
        public EntityCategory ScrewImbuss_MusicStore_Ventilation;
        public EntityCategory ScrewTerminals;
        public EntityCategory TerminalStripHoles;
        public EntityCategory CableCeilings_OutdoorStore_Lamp;
        public EntityCategory CableLamps_OutdoorStore_Lamp;
        public EntityCategory BulbLEDs;
        public EntityCategory LampHouses_HouseIndoors;
        public EntityCategory TinyBulbs_HouseIndoors_Map;
        public EntityCategory PanelSolars_HouseRoof;
        public EntityCategory CablePanels_HouseRoof_Solarpanels;
        public EntityCategory RedSnappers_HouseRoof_Shed;
        public EntityCategory PanelSolarReplacements_HouseRoof_Shed;
        public EntityCategory Hardeners;
        /// <summary>
        /// Entity fields are assigned in the editor. Their declaration order does not set the order
        /// inside a category. Only the array literals in _InitilizeCategoryLists do.
        /// </summary>
        [SerializeField]
        public ContentEntity Kiki;
        [SerializeField]
        public ContentEntity Myra;
        [SerializeField]
        public ContentEntity Screw1_PetShop_Waterpump;
        [SerializeField]
        public ContentEntity Screw2_PetShop_Waterpump;
        [SerializeField]
        public ContentEntity Screw3_PetShop_Waterpump;
        [SerializeField]
        public ContentEntity Screw4_PetShop_Waterpump;
        [SerializeField]
        public ContentEntity ScrewSlot1_PetShop_Waterpump;
        [SerializeField]
        public ContentEntity ScrewSlot2_PetShop_Waterpump;
        [SerializeField]
        public ContentEntity ScrewSlot3_PetShop_Waterpump;
        [SerializeField]
        public ContentEntity ScrewSlot4_PetShop_Waterpump;
        [SerializeField]
        public ContentEntity Socket1_PetShop_Seawater;
        [SerializeField]
        public ContentEntity Socket2_PetShop_Seawater;
        [SerializeField]
        public ContentEntity LightBulb100Watt1;
        [SerializeField]
        public ContentEntity LightBulb100Watt2;
        [SerializeField]
        public ContentEntity LightBulbHalogen77Watt1;
        [SerializeField]
        public ContentEntity LightBulbHalogen77Watt2;
        [SerializeField]
        public ContentEntity LightBulbLED18Watt1;
        [SerializeField]
        public ContentEntity LightBulbLED18Watt2;
        [SerializeField]
        public ContentEntity LightBulb1_PetShop_Seawater;
        [SerializeField]
        public ContentEntity LightBulb2_PetShop_Seawater;
        [SerializeField]
        public ContentEntity Fish1_PetShop_Freshwater;
        [SerializeField]
        public ContentEntity Anemone1_PetShop_Seawater;
        [SerializeField]
        public ContentEntity LightBulb4_PetShop_Seawater;
        [SerializeField]
        public ContentEntity LightBulbHalogenMetal70Watt1;
        [SerializeField]
        public ContentEntity LightBulbHalogenMetal70Watt2;
        [SerializeField]
        public ContentEntity Fish1_PetShop_Seawater;
        [SerializeField]
        public ContentEntity Fish2_PetShop_Seawater;
        [SerializeField]
        public ContentEntity Fish2_PetShop_Freshwater;
        [SerializeField]
        public ContentEntity Fish3_PetShop_Freshwater;
        [SerializeField]
        public ContentEntity Fish4_PetShop_Freshwater;
        /// <summary>
        /// Fish10 is declared before Fish3..Fish9, but Fish_PetShop_Freshwater still lists the fish
        /// in numeric order 1 to 10.
        /// </summary>
        [SerializeField]
        public ContentEntity Fish10_PetShop_Freshwater;
        [SerializeField]
        public ContentEntity Fish3_PetShop_Seawater;
        [SerializeField]
        public ContentEntity Fish5_PetShop_Seawater;
        [SerializeField]
        public ContentEntity Fish4_PetShop_Seawater;
        [SerializeField]
        public ContentEntity Fish6_PetShop_Freshwater;
        [SerializeField]
        public ContentEntity Fish5_PetShop_Freshwater;
        [SerializeField]
        public ContentEntity Fish7_PetShop_Freshwater;
        [SerializeField]
        public ContentEntity Fish9_PetShop_Freshwater;
        [SerializeField]
        public ContentEntity Fish8_PetShop_Freshwater;
        [SerializeField]
        public ContentEntity Coral1_PetShop_Seawater;
        [SerializeField]
        public ContentEntity Anemone2_PetShop_Seawater;
        [SerializeField]
        public ContentEntity Anemone3_PetShop_Seawater;
        [SerializeField]
        public ContentEntity Coral2_PetShop_Seawater;
        [SerializeField]
        public ContentEntity Coral3_PetShop_Seawater;
        [SerializeField]
        public ContentEntity CompleteCell1_RepairCafe_WorkBench;
        [SerializeField]
        public ContentEntity CompleteCell2_RepairCafe_WorkBench;
        [SerializeField]
        public ContentEntity CompleteCell3_RepairCafe_WorkBench;
        [SerializeField]
        public ContentEntity CompleteCell4_RepairCafe_WorkBench;
        [SerializeField]
        public ContentEntity CompleteCell5_RepairCafe_WorkBench;
        [SerializeField]
        public ContentEntity CompleteCell6_RepairCafe_WorkBench;
        [SerializeField]
        public ContentEntity CompleteCell7_RepairCafe_WorkBench;
        [SerializeField]
        public ContentEntity CompleteCell8_RepairCafe_WorkBench;
        [SerializeField]
        public ContentEntity CompleteCell9_RepairCafe_WorkBench;
        [SerializeField]
        public ContentEntity CompleteCell10_RepairCafe_WorkBench;
        [SerializeField]
        public ContentEntity CraftedSolder1_RepairCafe_WorkBench;
        [SerializeField]
        public ContentEntity CraftedSolder2_RepairCafe_WorkBench;
        [SerializeField]
        public ContentEntity SolderCharger1_RepairCafe_WorkBench;
        [SerializeField]
        public ContentEntity SolderCharger2_RepairCafe_WorkBench;
        [SerializeField]
        public ContentEntity ScrewCross1_MusicStore_Ventilation;
        [SerializeField]
        public ContentEntity ScrewCross2_MusicStore_Ventilation;
        [SerializeField]
        public ContentEntity ScrewHexagon1_MusicStore_Ventilation;
        [SerializeField]
        public ContentEntity ScrewHexagon2_MusicStore_Ventilation;
        [SerializeField]
        public ContentEntity ScrewHexagon3_MusicStore_Ventilation;
        [SerializeField]
        public ContentEntity ScrewHexagon4_MusicStore_Ventilation;
        [SerializeField]
        public ContentEntity StancePosition1_MusicStore;
        [SerializeField]
        public ContentEntity StancePosition2_MusicStore;
        [SerializeField]
        public ContentEntity StancePosition3_MusicStore;
        [SerializeField]
        public ContentEntity StancePosition4_MusicStore;
        [SerializeField]
        public ContentEntity ScrewSlotClamp1_MusicStore_Ventilation;
        [SerializeField]
        public ContentEntity ScrewSlotClamp2_MusicStore_Ventilation;
        [SerializeField]
        public ContentEntity ScrewSlotGear1_MusicStore_Ventilation;
        [SerializeField]
        public ContentEntity ScrewSlotGear2_MusicStore_Ventilation;
        [SerializeField]
        public ContentEntity ScrewSlotGear3_MusicStore_Ventilation;
        [SerializeField]
        public ContentEntity ScrewSlotGear4_MusicStore_Ventilation;
        [SerializeField]
        public ContentEntity CableLamp1_OutdoorStore_Lamp;
        [SerializeField]
        public ContentEntity CableCeiling1_OutdoorStore_Lamp;
        [SerializeField]
        public ContentEntity CableLamp2_OutdoorStore_Lamp;
        [SerializeField]
        public ContentEntity CableCeiling2_OutdoorStore_Lamp;
        [SerializeField]
        public ContentEntity CableCeiling3_OutdoorStore_Lamp;
        [SerializeField]
        public ContentEntity ScrewTerminal1;
        [SerializeField]
        public ContentEntity ScrewTerminal2;
        [SerializeField]
        public ContentEntity ScrewTerminal3;
        [SerializeField]
        public ContentEntity ScrewTerminal4;
        [SerializeField]
        public ContentEntity TerminalStripHole1;
        [SerializeField]
        public ContentEntity TerminalStripHole2;
        [SerializeField]
        public ContentEntity TerminalStripHole3;
        [SerializeField]
        public ContentEntity TerminalStripHole4;
        [SerializeField]
        public ContentEntity ScrewTerminal5;
        [SerializeField]
        public ContentEntity ScrewTerminal6;
        [SerializeField]
        public ContentEntity TerminalStripHole5;
        [SerializeField]
        public ContentEntity TerminalStripHole6;
        [SerializeField]
        public ContentEntity BulbLED1;
        /// <summary>
        /// BulbLED3 is declared before BulbLED2, but BulbLEDs lists them as 1, 2, 3.
        /// </summary>
        [SerializeField]
        public ContentEntity BulbLED3;
        [SerializeField]
        public ContentEntity BulbLED2;
        [SerializeField]
        public ContentEntity LampHouse3_HouseIndoors;
        [SerializeField]
        public ContentEntity LampHouse1_HouseIndoors;
        [SerializeField]
        public ContentEntity LampHouse2_HouseIndoors;
        [SerializeField]
        public ContentEntity TinyBulb1_HouseIndoors_Map;
        [SerializeField]
        public ContentEntity TinyBulb2_HouseIndoors_Map;
        [SerializeField]
        public ContentEntity PanelSolar1_HouseRoof;
        [SerializeField]
        public ContentEntity PanelSolar2_HouseRoof;
        [SerializeField]
        public ContentEntity PanelSolar3_HouseRoof;
        [SerializeField]
        public ContentEntity PanelSolar4_HouseRoof;
        [SerializeField]
        public ContentEntity PanelSolar5_HouseRoof;
        /// <summary>
        /// The shed panels are declared Good, Dirty, Bad. PanelSolarReplacements_HouseRoof_Shed
        /// lists them Bad, Dirty, Good, so index 0 is Bad and index 2 is Good.
        /// </summary>
        [SerializeField]
        public ContentEntity PanelSolarGood_HouseRoof_Shed;
        [SerializeField]
        public ContentEntity PanelSolarDirty_HouseRoof_Shed;
        [SerializeField]
        public ContentEntity PanelSolarBad_HouseRoof_Shed;
        [SerializeField]
        public ContentEntity CablePanel1_HouseRoof_Solarpanels;
        [SerializeField]
        public ContentEntity CablePanel2_HouseRoof_Solarpanels;
        /// <summary>
        /// The red snappers are declared Dirty, Bad, Good. RedSnappers_HouseRoof_Shed lists them
        /// Bad, Dirty, Good, the same index order as the shed panels.
        /// </summary>
        [SerializeField]
        public ContentEntity RedSnapperDirty_HouseRoof_Shed;
        [SerializeField]
        public ContentEntity RedSnapperBad_HouseRoof_Shed;
        [SerializeField]
        public ContentEntity RedSnapperGood_HouseRoof_Shed;
        [SerializeField]
        public ContentEntity Hardener1;
        [SerializeField]
        public ContentEntity Hardener2;
        [SerializeField]
        public ContentEntity Hardener3;
#endif
        /// <summary>
        /// Builds every category from whatever the entity fields hold at the moment of the call, so
        /// it must run after the editor-assigned references are in place. Each array copies the
        /// references as they are then. Reassigning an entity field afterwards does not change any
        /// category until this method runs again. An entity left unassigned in the editor goes into
        /// its category as an empty reference rather than being skipped, so categories keep a fixed
        /// length, e.g. Friends always has 2 slots.
        /// </summary>
        private void _InitilizeCategoryLists()
        {
            // The name string is a literal copy of the field name. Renaming the field does not
            // rename the category, so both must be changed together if anything looks categories
            // up by name.
            Friends = new EntityCategory("Friends", new ContentEntity[] { Kiki, Myra });
            LightBulbLED18Watt = new EntityCategory("LightBulbLED18Watt", new ContentEntity[] { LightBulbLED18Watt1, LightBulbLED18Watt2 });
            LightBulbHalogen77Watt = new EntityCategory("LightBulbHalogen77Watt", new ContentEntity[] { LightBulbHalogen77Watt1, LightBulbHalogen77Watt2 });
            LightBulb100Watt = new EntityCategory("LightBulb100Watt", new ContentEntity[] { LightBulb100Watt1, LightBulb100Watt2 });
            Screws_PetShop_Waterpump = new EntityCategory("Screws_PetShop_Waterpump", new ContentEntity[] { Screw1_PetShop_Waterpump, Screw2_PetShop_Waterpump, Screw3_PetShop_Waterpump, Screw4_PetShop_Waterpump });
            Sockets_PetShop_Seawater = new EntityCategory("Sockets_PetShop_Seawater", new ContentEntity[] { Socket1_PetShop_Seawater, Socket2_PetShop_Seawater });
            ScrewSlots_PetShop_Waterpump = new EntityCategory("ScrewSlots_PetShop_Waterpump", new ContentEntity[] { ScrewSlot1_PetShop_Waterpump, ScrewSlot2_PetShop_Waterpump, ScrewSlot3_PetShop_Waterpump, ScrewSlot4_PetShop_Waterpump });
            LightBulbs_PetShop_Seawater = new EntityCategory("LightBulbs_PetShop_Seawater", new ContentEntity[] { LightBulb1_PetShop_Seawater, LightBulb2_PetShop_Seawater, LightBulb3_PetShop_Seawater, LightBulb4_PetShop_Seawater });
            // Members run in numeric order regardless of declaration order: ten fish, indices 0 to
            // 9 map to Fish1 to Fish10.
            Fish_PetShop_Freshwater = new EntityCategory("Fish_PetShop_Freshwater", new ContentEntity[] { Fish1_PetShop_Freshwater, Fish2_PetShop_Freshwater, Fish3_PetShop_Freshwater, Fish4_PetShop_Freshwater, Fish5_PetShop_Freshwater, Fish6_PetShop_Freshwater, Fish7_PetShop_Freshwater, Fish8_PetShop_Freshwater, Fish9_PetShop_Freshwater, Fish10_PetShop_Freshwater });
            LightBulbHalogenMetal70Watt = new EntityCategory("LightBulbHalogenMetal70Watt", new ContentEntity[] { LightBulbHalogenMetal70Watt1, LightBulbHalogenMetal70Watt2 });
            Fish_PetShop_Seawater = new EntityCategory("Fish_PetShop_Seawater", new ContentEntity[] { Fish1_PetShop_Seawater, Fish2_PetShop_Seawater, Fish3_PetShop_Seawater, Fish4_PetShop_Seawater, Fish5_PetShop_Seawater });
            Corals_PetShop_Seawater = new EntityCategory("Corals_PetShop_Seawater", new ContentEntity[] { Coral1_PetShop_Seawater, Coral2_PetShop_Seawater, Coral3_PetShop_Seawater });
            Anemones_PetShop_Seawater = new EntityCategory("Anemones_PetShop_Seawater", new ContentEntity[] { Anemone1_PetShop_Seawater, Anemone2_PetShop_Seawater, Anemone3_PetShop_Seawater });
            // Ten cells, indices 0 to 9 map to CompleteCell1 to CompleteCell10.
            CompleteCells_RepairCafe_WorkBench = new EntityCategory("CompleteCells_RepairCafe_WorkBench", new ContentEntity[] { CompleteCell1_RepairCafe_WorkBench, CompleteCell2_RepairCafe_WorkBench, CompleteCell3_RepairCafe_WorkBench, CompleteCell4_RepairCafe_WorkBench, CompleteCell5_RepairCafe_WorkBench, CompleteCell6_RepairCafe_WorkBench, CompleteCell7_RepairCafe_WorkBench, CompleteCell8_RepairCafe_WorkBench, CompleteCell9_RepairCafe_WorkBench, CompleteCell10_RepairCafe_WorkBench });
            CraftedSolders_RepairCafe_WorkBench = new EntityCategory("CraftedSolders_RepairCafe_WorkBench", new ContentEntity[] { CraftedSolder1_RepairCafe_WorkBench, CraftedSolder2_RepairCafe_WorkBench });
            SolderChargers_RepairCafe_WorkBench = new EntityCategory("SolderChargers_RepairCafe_WorkBench", new ContentEntity[] { SolderCharger1_RepairCafe_WorkBench, SolderCharger2_RepairCafe_WorkBench });
            ScrewHexagons_MusicStore_Ventilation = new EntityCategory("ScrewHexagons_MusicStore_Ventilation", new ContentEntity[] { ScrewHexagon1_MusicStore_Ventilation, ScrewHexagon2_MusicStore_Ventilation, ScrewHexagon3_MusicStore_Ventilation, ScrewHexagon4_MusicStore_Ventilation });
            ScrewCrosss_MusicStore_Ventilation = new EntityCategory("ScrewCrosss_MusicStore_Ventilation", new ContentEntity[] { ScrewCross1_MusicStore_Ventilation, ScrewCross2_MusicStore_Ventilation });
            StancePositions_MusicStore = new EntityCategory("StancePositions_MusicStore", new ContentEntity[] { StancePosition1_MusicStore, StancePosition2_MusicStore, StancePosition3_MusicStore, StancePosition4_MusicStore });
            ScrewSlotClamps_MusicStore_Ventilation = new EntityCategory("ScrewSlotClamps_MusicStore_Ventilation", new ContentEntity[] { ScrewSlotClamp1_MusicStore_Ventilation, ScrewSlotClamp2_MusicStore_Ventilation });
            ScrewSlotGears_MusicStore_Ventilation = new EntityCategory("ScrewSlotGears_MusicStore_Ventilation", new ContentEntity[] { ScrewSlotGear1_MusicStore_Ventilation, ScrewSlotGear2_MusicStore_Ventilation, ScrewSlotGear3_MusicStore_Ventilation, ScrewSlotGear4_MusicStore_Ventilation });
            ScrewImbuss_MusicStore_Ventilation = new EntityCategory("ScrewImbuss_MusicStore_Ventilation", new ContentEntity[] {  });
            // ScrewTerminal5 and 6 are declared after TerminalStripHole1 to 4, but they are placed
            // here after ScrewTerminal4. That makes this a six-slot list in numeric order.
            ScrewTerminals = new EntityCategory("ScrewTerminals", new ContentEntity[] { ScrewTerminal1, ScrewTerminal2, ScrewTerminal3, ScrewTerminal4, ScrewTerminal5, ScrewTerminal6 });
            // Same six-slot numeric layout as ScrewTerminals, so index i here and index i there
            // refer to the same number.
            TerminalStripHoles = new EntityCategory("TerminalStripHoles", new ContentEntity[] { TerminalStripHole1, TerminalStripHole2, TerminalStripHole3, TerminalStripHole4, TerminalStripHole5, TerminalStripHole6 });
            CableCeilings_OutdoorStore_Lamp = new EntityCategory("CableCeilings_OutdoorStore_Lamp", new ContentEntity[] { CableCeiling1_OutdoorStore_Lamp, CableCeiling2_OutdoorStore_Lamp, CableCeiling3_OutdoorStore_Lamp });
            CableLamps_OutdoorStore_Lamp = new EntityCategory("CableLamps_OutdoorStore_Lamp", new ContentEntity[] { CableLamp1_OutdoorStore_Lamp, CableLamp2_OutdoorStore_Lamp });
            BulbLEDs = new EntityCategory("BulbLEDs", new ContentEntity[] { BulbLED1, BulbLED2, BulbLED3 });
            LampHouses_HouseIndoors = new EntityCategory("LampHouses_HouseIndoors", new ContentEntity[] { LampHouse1_HouseIndoors, LampHouse2_HouseIndoors, LampHouse3_HouseIndoors });
            TinyBulbs_HouseIndoors_Map = new EntityCategory("TinyBulbs_HouseIndoors_Map", new ContentEntity[] { TinyBulb1_HouseIndoors_Map, TinyBulb2_HouseIndoors_Map });
            PanelSolars_HouseRoof = new EntityCategory("PanelSolars_HouseRoof", new ContentEntity[] { PanelSolar1_HouseRoof, PanelSolar2_HouseRoof, PanelSolar3_HouseRoof, PanelSolar4_HouseRoof, PanelSolar5_HouseRoof });
            CablePanels_HouseRoof_Solarpanels = new EntityCategory("CablePanels_HouseRoof_Solarpanels", new ContentEntity[] { CablePanel1_HouseRoof_Solarpanels, CablePanel2_HouseRoof_Solarpanels });
            // Order is Bad, Dirty, Good, not the declaration order Dirty, Bad, Good. Code that
            // picks a snapper by index depends on this.
            RedSnappers_HouseRoof_Shed = new EntityCategory("RedSnappers_HouseRoof_Shed", new ContentEntity[] { RedSnapperBad_HouseRoof_Shed, RedSnapperDirty_HouseRoof_Shed, RedSnapperGood_HouseRoof_Shed });
            // Order is Bad, Dirty, Good, matching RedSnappers_HouseRoof_Shed index for index, not
            // the declaration order Good, Dirty, Bad.
            PanelSolarReplacements_HouseRoof_Shed = new EntityCategory("PanelSolarReplacements_HouseRoof_Shed", new ContentEntity[] { PanelSolarBad_HouseRoof_Shed, PanelSolarDirty_HouseRoof_Shed, PanelSolarGood_HouseRoof_Shed });
            Hardeners = new EntityCategory("Hardeners", new ContentEntity[] { Hardener1, Hardener2, Hardener3 });
        }
    }
}
