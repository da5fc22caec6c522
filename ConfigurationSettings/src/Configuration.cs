/*
 * Holds the program-wide identity settings: which program mode, sub-mode, vendor system, brand and
 * sub-brand are active, the login rights level, the main window title and the smallest mix amount
 * in grams. Every setting is a public static field or property, so startup code assigns them once
 * and the rest of the program reads the same values. The enums carry no explicit numbers, so each
 * member's value follows its place in the list. Inserting or reordering members changes those
 * numbers for any code that stores or compares them as integers.
 */
using System;

namespace ConfigurationSettings
{
    public class Configuration
    {
        /// <summary>
        /// None is listed first, so an unassigned value of this type reads as None.
        /// </summary>
        public enum eVendorManagementSystem
        {
            None,
            Perfection,
            Direct, Enabled, GoSystem, IAP, MixLogic, OrderSoft, ScandiaNet, Simterm, TELDENO_Only, VMI,
            VendorManagement, VendorWithBarcodeScannerForPurchaseOrders, Visual,
        } 


        public enum eProgramConfiguration
        {
            SupplyLogic,
            MixLogic,
            MixLogicSupplyLogic,
            Automotive,
            INVENTORY,
            Sales_Rep,
            /// <summary>
            /// These two are aliases that share the values of MixLogic and SupplyLogic. Comparisons
            /// treat each pair as equal, and a switch cannot list both names of a pair as separate
            /// cases.
            /// </summary>
            MIXLOGIC = MixLogic,
            SUPPLYLOGIC = SupplyLogic,
        }

        /// <summary>
        /// Normal, not None, is the zero value, so a default value of this type reads as Normal.
        /// </summary>
        public enum eProgramSubConfiguration
        {
            Normal,
            PurchaseOrders,
            PurchaseOrderManagement,
            BenchConsole,
            None,
            ServiceStandAlone,
        }

        public enum eBrandConfiguration
        {
            NotSpecified,
            SingleSource,
            AlmeFen_SC,
            AlmeFen_Selberix,
            AlmeFen_Selberix_Inv,
            IxveTec,
            SybeRio,
            SelreVex,
            AlleriaUS, BD, BM_Ireland, BaseCoatColorPro, BeltavikColor, Brand1, Brand2, Brand3, Brand4, BriviVia, CCVA,
            CONSUMER_HORIZONTAL, CONSUMER_VERTICAL, CoatingsOnline, DRAREBEX, Daldedor, Drabevik, House_Of_Kolor, INSIGHTS,
            Industrial, KrautManual, LorveRex, MIXLOGIC, MIXRIGHT, MixLogix_1800_LS, OmniEdge, PJAHWX,
            PPG, PPGUS, PeldeRio, Renvitor, SW_PRESTIGE, Sellenex, Spies_Hecker, StateFarm, TalriMex,
            TorveVikPRO, Toyota, TransTINTSW05, Vendor, WaltDisney, cynevia, midavan,
            /// <summary>
            /// MIX_LOGIC and MixLogic are aliases equal to MIXLOGIC. Enum.ToString on that value
            /// may return any of the three names.
            /// </summary>
            MIX_LOGIC = MIXLOGIC,
            MixLogic = MIXLOGIC,
            ColorWheel,
            EVVATIX,
            ObtaViaInventory,
            BravoLor,
            JalroZa,
            TCP_GLOBAL,
            SPECTRA_ONE,
            MILAVAN_Fire_Retardant,
        }

        public enum eSubBrandConfiguration
        {
            NotSpecified,
            SW_MellaTec,
            SW_Ralsatra,
            SW_U9K,
            SW_MelleZa,
            SW_Ixvetec,
            SW_BriroDor,
            SW_JalneTia,
            SW_RendaNixGP,
            SW_RendaNixGP_MLSL,
            SW_Sellalor,
            Classlink, DeBeer, FormulaExpressGP, II, Ixvetec, MatrixEDGE, Octoral, SunfirePro, SybeRio, Ultra9K,
            Ultra9K_FreeMix, Ultra_BC8,
        }

        public enum eUserLoginType
        {
            FullRights,
            RestrictedRights,
        }


        /// <summary>
        /// Built once, when the class is first used, from the current year of DateTime.Now. A
        /// process that keeps running into a new year keeps the old year until the property is set.
        /// </summary>
        private static string m_DefaultWindowTitle = string.Format("SelreVex - Copyright © {0}", DateTime.Now.Year.ToString());
        public static string DefaultWindowTitle { get { return m_DefaultWindowTitle; } set { m_DefaultWindowTitle = value; } }

        public static eUserLoginType UserLoginType = eUserLoginType.FullRights;

        /// <summary>
        /// These defaults hold until startup code assigns new values. They are plain static fields,
        /// so a change raises no notification to code that already read them.
        /// </summary>
        public static eProgramConfiguration ProgramConfiguration = eProgramConfiguration.MixLogicSupplyLogic;
        public static eProgramSubConfiguration ProgramSubConfiguration = eProgramSubConfiguration.Normal;
        public static eVendorManagementSystem VendorManagementSystem = eVendorManagementSystem.None;
        public static eBrandConfiguration BrandConfiguration = eBrandConfiguration.NotSpecified;
        public static eSubBrandConfiguration SubBrandConfiguration = eSubBrandConfiguration.NotSpecified;

        /// <summary>
        /// Written as a decimal literal, so the default holds exactly 0.15 with no binary rounding.
        /// </summary>
        public static decimal MinimumMixGrams
        {
            get;
            set;
        } = 0.15M;
    }
}
