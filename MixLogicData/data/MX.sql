-- MX.db, the paint database that MixLogicData reads: the build runs this through the sqlite3 tool into
-- bin/MixLogic/MX.db. One table per object the code's queries name; the vwDistinct* lists, the usage search
-- without model and the marketing items are views over the tables they summarise. Sample rows: paint
-- systems, toners, primers and clears, two makes with colours, variants and formulas, a dual-tone colour,
-- the grey shades, mixing ratios with additives, prices, price suffixes and UFI codes.

CREATE TABLE [DBVersion] ([VersionNumber] integer);
CREATE TABLE [PaintSystems] ([PaintSystemsId] INTEGER PRIMARY KEY, [PaintSystemNumber] text collate nocase, [PaintSystemShortDescription] text collate nocase, [PaintSystemDescription] text collate nocase, [IsSelectable] integer);
CREATE TABLE [vwSearchAllProducts] ([PaintSystemNumber] text collate nocase, [PaintSystemShortDescription] text collate nocase, [PaintSystemDescription] text collate nocase, [ProductCategoryNumber] text collate nocase, [ProductCategoryDescription] text collate nocase, [ProductNumber] text collate nocase, [ProductDescription] text collate nocase, [ProductShortDescription] text collate nocase, [Density] numeric, [VOCDry] numeric, [VOCDryME] numeric, [VOCTotal] numeric, [VOCTotalME] numeric, [WeightPercentWater] numeric, [WeightPercentSolidMaterial] numeric, [WeightPercentSolvent] numeric, [ContainsAluminum] integer, [WeightPercentAcetone] numeric, [WeightPercentPctbf] numeric, [WeightPercentTba] numeric, [WeightPercentMa] numeric);
CREATE TABLE [Products] ([ProductsId] INTEGER PRIMARY KEY, [ProductNumber] text collate nocase, [ProductDescription] text collate nocase, [ProductShortDescription] text collate nocase, [Density] numeric, [VOCDry] numeric, [VOCDryME] numeric, [VOCTotal] numeric, [VOCTotalME] numeric, [WeightPercentWater] numeric, [WeightPercentSolidMaterial] numeric, [WeightPercentSolvent] numeric, [ContainsAluminum] integer, [WeightPercentAcetone] numeric, [WeightPercentPctbf] numeric, [WeightPercentTba] numeric, [WeightPercentMa] numeric);
CREATE TABLE [ProductPrices] ([ProductPricesId] INTEGER PRIMARY KEY, [RegionName] text collate nocase, [ProductNumber] text collate nocase, [MarketingItemNumber] text collate nocase, [Description] text collate nocase, [BarCode] text collate nocase, [MSDSNumber] text collate nocase, [PriceRate] numeric, [MonetaryCurrency] text collate nocase, [SellingUnit] numeric, [SellingUnitOfMeasure] text collate nocase, [AltPriceRate] numeric);
CREATE TABLE [vwRegionPaintSystemPriceSuffix] ([vwRegionPaintSystemPriceSuffixId] INTEGER PRIMARY KEY, [RegionName] text collate nocase, [PaintSystemNumber] text collate nocase, [PaintSystemShortDescription] text collate nocase, [PriceSuffix] text collate nocase, [UnitOfMeasure] text collate nocase, [PriceBreak] numeric, [Margin] numeric);
CREATE TABLE [UfiCodes] ([UfiCodesId] INTEGER PRIMARY KEY, [Brand] text collate nocase, [ProductNumber] text collate nocase, [ProductDescription] text collate nocase, [UfiCode] text collate nocase);
CREATE TABLE [vwSearchUsageLookup] ([Make] text collate nocase, [Model] text collate nocase, [ColorDescription] text collate nocase, [OwnerColorCode] text collate nocase, [OwnerColorCode_1] text collate nocase, [OwnerColorCode_2] text collate nocase, [OwnerColorCode_3] text collate nocase, [OwnerColorCode_4] text collate nocase, [OwnerColorCode_5] text collate nocase, [YearMinimum] integer, [YearMaximum] integer, [MainMixLogicCode] text collate nocase, [RelatedMixLogicCode] text collate nocase, [Position] text collate nocase, [ColorCode] text collate nocase, [PaintSystemNumber] text collate nocase, [PaintSystemShortDescription] text collate nocase, [PaintSystemDescription] text collate nocase, [Notes] text collate nocase, [VariantCount] integer, [NavigatorNumber] text collate nocase, [AccentColorCount] integer, [VariantType] integer, [ColorFamily] text collate nocase, [ChipNumber] text collate nocase, [ColorFlop] text collate nocase, [Finish] text collate nocase, [PowderOption] text collate nocase, [HyperBaseColor] text collate nocase, [HyperColor] text collate nocase, [TopcoatClearcoat] text collate nocase, [ColorStatus] text collate nocase, [RevisionDate] datetime, [RegionName] text collate nocase);
CREATE TABLE [vwSearchRelatedColors] ([Make] text collate nocase, [Model] text collate nocase, [ColorDescription] text collate nocase, [OwnerColorCode] text collate nocase, [OwnerColorCode_1] text collate nocase, [OwnerColorCode_2] text collate nocase, [OwnerColorCode_3] text collate nocase, [OwnerColorCode_4] text collate nocase, [OwnerColorCode_5] text collate nocase, [YearMinimum] integer, [YearMaximum] integer, [MainMixLogicCode] text collate nocase, [RelatedMixLogicCode] text collate nocase, [Position] text collate nocase, [ColorCode] text collate nocase, [PaintSystemNumber] text collate nocase, [PaintSystemShortDescription] text collate nocase, [PaintSystemDescription] text collate nocase, [Notes] text collate nocase, [VariantCount] integer, [NavigatorNumber] text collate nocase);
CREATE TABLE [vwSearchUsageVariants] ([StandardColorCode] text collate nocase, [VariantDescription] text collate nocase, [VariantColorCode] text collate nocase, [PaintSystemNumber] text collate nocase, [PaintSystemDescription] text collate nocase, [ColorFlop] text collate nocase);
CREATE TABLE [ColorUsageNotes] ([ColorUsageNotesId] INTEGER PRIMARY KEY, [ColorCode] text collate nocase, [Make] text collate nocase, [Notes] text collate nocase, [PaintSystemNumber] text collate nocase);
CREATE TABLE [ColorsSW] ([ColorsSWId] INTEGER PRIMARY KEY, [ColorId] integer, [ColorCode] text collate nocase, [ColorName] text collate nocase);
CREATE TABLE [Formulas] ([FormulasId] INTEGER PRIMARY KEY, [PaintSystemNumber] text collate nocase, [ColorCode] text collate nocase, [LayerNumber] integer, [Version] numeric, [RevisionDate] datetime, [AlternateCode] text collate nocase, [ProductNumber_01] text collate nocase, [WeightPercentage_01] numeric, [ProductNumber_02] text collate nocase, [WeightPercentage_02] numeric, [ProductNumber_03] text collate nocase, [WeightPercentage_03] numeric, [ProductNumber_04] text collate nocase, [WeightPercentage_04] numeric, [ProductNumber_05] text collate nocase, [WeightPercentage_05] numeric, [ProductNumber_06] text collate nocase, [WeightPercentage_06] numeric, [ProductNumber_07] text collate nocase, [WeightPercentage_07] numeric, [ProductNumber_08] text collate nocase, [WeightPercentage_08] numeric, [ProductNumber_09] text collate nocase, [WeightPercentage_09] numeric, [ProductNumber_10] text collate nocase, [WeightPercentage_10] numeric, [ProductNumber_11] text collate nocase, [WeightPercentage_11] numeric, [ProductNumber_12] text collate nocase, [WeightPercentage_12] numeric, [ProductNumber_13] text collate nocase, [WeightPercentage_13] numeric, [ProductNumber_14] text collate nocase, [WeightPercentage_14] numeric, [ProductNumber_15] text collate nocase, [WeightPercentage_15] numeric, [NavigatorNumber] text collate nocase, [RefColorId] integer, [SolidType] text collate nocase, [FormulasDescription] text collate nocase, [ColorFlop] text collate nocase);
CREATE TABLE [InternalNote] ([InternalNoteId] INTEGER PRIMARY KEY, [FormulasId] integer, [Note] text collate nocase, [Sequence] integer);
CREATE TABLE [vwSearchColorRatios] ([BaseRatioNumber] integer, [StandardDescription] text collate nocase, [ComputationRule_01] text collate nocase, [ProportionalMeasure_01] text collate nocase, [QuantitativeMeasure_01] text collate nocase, [ToleranceOverPercent_01] integer, [ToleranceUnderPercent_01] integer, [Ratio_01] numeric, [PaintSystemNumber] text collate nocase, [ComputationRule_02] text collate nocase, [ProportionalMeasure_02] text collate nocase, [QuantitativeMeasure_02] text collate nocase, [ToleranceOverPercent_02] integer, [ToleranceUnderPercent_02] integer, [Ratio_02] numeric, [ComputationRule_03] text collate nocase, [ProportionalMeasure_03] text collate nocase, [QuantitativeMeasure_03] text collate nocase, [ToleranceOverPercent_03] integer, [ToleranceUnderPercent_03] integer, [Ratio_03] numeric, [ProductNumber_03] text collate nocase, [ComputationRule_04] text collate nocase, [ProportionalMeasure_04] text collate nocase, [QuantitativeMeasure_04] text collate nocase, [ToleranceOverPercent_04] integer, [ToleranceUnderPercent_04] integer, [Ratio_04] numeric, [ProductNumber_04] text collate nocase, [CombinationNumber] integer, [ProductNumber_02] text collate nocase, [PaintSystemShortDescription] text collate nocase, [PaintSystemDescription] text collate nocase, [IsSelectable] integer, [ColorRatiosDescription] text collate nocase);
CREATE TABLE [vwSearchProductRatioHeader] ([ProductNumber] text collate nocase, [ProductDescription] text collate nocase, [ProductShortDescription] text collate nocase, [ProductCategoryNumber] text collate nocase, [ProductCategoryDescription] text collate nocase, [BaseRatioNumber] integer, [StandardDescription] text collate nocase, [ProductRatiosDescription] text collate nocase);
CREATE TABLE [vwSearchProductRatios] ([BaseRatioNumber] integer, [StandardDescription] text collate nocase, [ComputationRule_01] text collate nocase, [ProportionalMeasure_01] text collate nocase, [QuantitativeMeasure_01] text collate nocase, [ToleranceOverPercent_01] integer, [ToleranceUnderPercent_01] integer, [Ratio_01] numeric, [ProductNumber_01] text collate nocase, [ComputationRule_02] text collate nocase, [ProportionalMeasure_02] text collate nocase, [QuantitativeMeasure_02] text collate nocase, [ToleranceOverPercent_02] integer, [ToleranceUnderPercent_02] integer, [Ratio_02] numeric, [ProductNumber_02] text collate nocase, [ComputationRule_03] text collate nocase, [ProportionalMeasure_03] text collate nocase, [QuantitativeMeasure_03] text collate nocase, [ToleranceOverPercent_03] integer, [ToleranceUnderPercent_03] integer, [Ratio_03] numeric, [ProductNumber_03] text collate nocase, [ComputationRule_04] text collate nocase, [ProportionalMeasure_04] text collate nocase, [QuantitativeMeasure_04] text collate nocase, [ToleranceOverPercent_04] integer, [ToleranceUnderPercent_04] integer, [Ratio_04] numeric, [ProductNumber_04] text collate nocase, [CombinationNumber] integer, [ProductRatiosDescription] text collate nocase);
CREATE TABLE [vwSearchRatioAdditives] ([BaseRatioNumber] integer, [ProductNumber] text collate nocase, [ComputationRule] text collate nocase, [ProportionalMeasure] text collate nocase, [QuantitativeMeasure] text collate nocase, [Sequence] integer, [RangeLow] integer, [RangeHigh] integer, [Ratio] numeric);
CREATE TABLE [SpectroDataUpdate] ([DataUpdate] datetime);

CREATE VIEW [vwDistinctMake] AS SELECT DISTINCT [Make] FROM [vwSearchUsageLookup] WHERE [Make] IS NOT NULL;
CREATE VIEW [vwDistinctModel] AS SELECT DISTINCT [Model] FROM [vwSearchUsageLookup] WHERE [Model] IS NOT NULL;
CREATE VIEW [vwDistinctMakeModel] AS SELECT DISTINCT [Make], [Model] FROM [vwSearchUsageLookup];
CREATE VIEW [vwDistinctNavigatorNumber] AS SELECT DISTINCT [NavigatorNumber] FROM [vwSearchUsageLookup] WHERE [NavigatorNumber] IS NOT NULL;
CREATE VIEW [vwDistinctOwnerColorCode] AS SELECT DISTINCT [OwnerColorCode] FROM [vwSearchUsageLookup] WHERE [OwnerColorCode] IS NOT NULL;
CREATE VIEW [vwDistinctOwnerColorCode_1] AS SELECT DISTINCT [OwnerColorCode_1] FROM [vwSearchUsageLookup] WHERE [OwnerColorCode_1] IS NOT NULL;
CREATE VIEW [vwDistinctOwnerColorCode_2] AS SELECT DISTINCT [OwnerColorCode_2] FROM [vwSearchUsageLookup] WHERE [OwnerColorCode_2] IS NOT NULL;
CREATE VIEW [vwDistinctPosition] AS SELECT DISTINCT [Position] FROM [vwSearchUsageLookup] WHERE [Position] IS NOT NULL;
CREATE VIEW [vwSearchUsageLookupNoModel] AS SELECT DISTINCT [Make], [ColorDescription], [OwnerColorCode], [OwnerColorCode_1], [OwnerColorCode_2], [OwnerColorCode_3], [OwnerColorCode_4], [OwnerColorCode_5], [YearMinimum], [YearMaximum], [MainMixLogicCode], [RelatedMixLogicCode], [Position], [VariantType], [ColorFamily] FROM [vwSearchUsageLookup];
CREATE VIEW [vwSearchMarketingItems] AS SELECT a.[PaintSystemNumber], a.[PaintSystemDescription], a.[ProductCategoryNumber], a.[ProductCategoryDescription], a.[ProductNumber], a.[ProductDescription], a.[ProductShortDescription], a.[Density], a.[VOCDry], a.[VOCDryME], a.[VOCTotal], a.[VOCTotalME], a.[WeightPercentWater], a.[WeightPercentSolidMaterial], a.[WeightPercentSolvent], a.[ContainsAluminum], a.[WeightPercentAcetone], a.[WeightPercentPctbf], a.[WeightPercentTba], a.[WeightPercentMa], p.[RegionName], p.[MarketingItemNumber], p.[Description], p.[BarCode], p.[MSDSNumber], p.[PriceRate], p.[MonetaryCurrency], p.[SellingUnit], p.[SellingUnitOfMeasure], p.[AltPriceRate] FROM [vwSearchAllProducts] a JOIN [ProductPrices] p ON p.[ProductNumber] = a.[ProductNumber];

INSERT INTO [DBVersion] VALUES (20261201);

INSERT INTO [PaintSystems] ([PaintSystemNumber], [PaintSystemShortDescription], [PaintSystemDescription], [IsSelectable]) VALUES
 ('10', 'WB', 'Waterborne Basecoat', 1),
 ('20', 'SS', 'Solvent Single Stage', 1),
 ('PC', 'P/C', 'Primers and Clears', 0);

-- Products by paint system and category: toners (density g/ml, VOC dry g/l and lb/gal, VOC total and less
-- exempt lb/gal as MixLogic reads them, weight percentages), the mixing clear, the reducer and additive of the
-- ready-to-spray ratio, and the primers and clears with their parts.
INSERT INTO [vwSearchAllProducts] VALUES
 ('10', 'WB', 'Waterborne Basecoat', 'T', 'Toners', 'T100', 'WB White', 'White', 1.42, 105, 0.88, 0.82, 0.82, 62.5, 30.1, 7.4, 0, 0, 0, 0, 0),
 ('10', 'WB', 'Waterborne Basecoat', 'T', 'Toners', 'T200', 'WB Jet Black', 'Black', 1.05, 120, 1.00, 0.92, 0.92, 70.2, 18.3, 11.5, 0, 0, 0, 0, 0),
 ('10', 'WB', 'Waterborne Basecoat', 'T', 'Toners', 'T300', 'WB Bright Red', 'Red', 1.10, 115, 0.96, 0.87, 0.87, 66.0, 22.4, 11.6, 0, 0, 0, 0, 0),
 ('10', 'WB', 'Waterborne Basecoat', 'T', 'Toners', 'T400', 'WB Phthalo Blue', 'Blue', 1.08, 118, 0.98, 0.89, 0.89, 67.3, 20.9, 11.8, 0, 0, 0, 0, 0),
 ('10', 'WB', 'Waterborne Basecoat', 'T', 'Toners', 'T500', 'WB Fine Aluminium', 'Alu', 1.02, 140, 1.17, 1.07, 1.07, 60.0, 24.0, 16.0, 1, 0, 0, 0, 0),
 ('10', 'WB', 'Waterborne Basecoat', 'T', 'Toners', 'T900', 'WB Mixing Clear', 'Clear', 1.03, 90, 0.75, 0.67, 0.67, 72.0, 16.5, 11.5, 0, 0, 0, 0, 0),
 ('10', 'WB', 'Waterborne Basecoat', 'R', 'Reducers', 'R700', 'WB Reducer', 'Reducer', 1.00, 30, 0.25, 0.21, 0.21, 95.0, 0, 5.0, 0, 0, 0, 0, 0),
 ('10', 'WB', 'Waterborne Basecoat', 'A', 'Additives', 'A710', 'WB Flow Additive', 'Flow', 0.98, 420, 3.50, 3.34, 3.34, 20.0, 5.0, 75.0, 0, 0, 0, 0, 0),
 ('PC', 'P/C', 'Primers and Clears', 'P', 'Primers', 'P500', 'Epoxy Primer Grey', 'Epoxy Grey', 1.55, 340, 2.84, 2.75, 2.75, 0, 68.0, 32.0, 0, 0, 0, 0, 0),
 ('PC', 'P/C', 'Primers and Clears', 'H', 'Hardeners', 'H510', 'Epoxy Primer Hardener', 'Epoxy Hardener', 0.98, 450, 3.76, 3.67, 3.67, 0, 55.0, 45.0, 0, 0, 0, 0, 0),
 ('PC', 'P/C', 'Primers and Clears', 'R', 'Reducers', 'R520', 'Primer Reducer', 'Primer Reducer', 0.87, 870, 7.26, 7.26, 7.26, 0, 0, 100.0, 0, 12.0, 0, 0, 0),
 ('PC', 'P/C', 'Primers and Clears', 'C', 'Clears', 'C600', 'High Solids Clear', 'HS Clear', 1.02, 420, 3.50, 3.42, 3.42, 0, 58.0, 42.0, 0, 0, 0, 0, 0),
 ('PC', 'P/C', 'Primers and Clears', 'H', 'Hardeners', 'H610', 'Clear Hardener', 'Clear Hardener', 1.06, 300, 2.50, 2.42, 2.42, 0, 72.0, 28.0, 0, 0, 0, 0, 0);

INSERT INTO [Products] ([ProductNumber], [ProductDescription], [ProductShortDescription], [Density], [VOCDry], [VOCDryME], [VOCTotal], [VOCTotalME], [WeightPercentWater], [WeightPercentSolidMaterial], [WeightPercentSolvent], [ContainsAluminum], [WeightPercentAcetone], [WeightPercentPctbf], [WeightPercentTba], [WeightPercentMa])
 SELECT [ProductNumber], [ProductDescription], [ProductShortDescription], [Density], [VOCDry], [VOCDryME], [VOCTotal], [VOCTotalME], [WeightPercentWater], [WeightPercentSolidMaterial], [WeightPercentSolvent], [ContainsAluminum], [WeightPercentAcetone], [WeightPercentPctbf], [WeightPercentTba], [WeightPercentMa] FROM [vwSearchAllProducts];

-- One sold item per product in the US price region (the item number is the product number, so a label
-- finds the price of a formula line), and a gallon of the white toner as bulk packaging.
INSERT INTO [ProductPrices] ([RegionName], [ProductNumber], [MarketingItemNumber], [Description], [BarCode], [MSDSNumber], [PriceRate], [MonetaryCurrency], [SellingUnit], [SellingUnitOfMeasure], [AltPriceRate])
 SELECT 'US', [ProductNumber], [ProductNumber], [ProductDescription] || ' 1 QT', '0' || (7000000 + rowid), 'SDS-' || [ProductNumber], 40 + rowid * 2.5, 'USD', 1, 'Quart', 0.04 + rowid * 0.002 FROM [vwSearchAllProducts];
INSERT INTO [ProductPrices] ([RegionName], [ProductNumber], [MarketingItemNumber], [Description], [BarCode], [MSDSNumber], [PriceRate], [MonetaryCurrency], [SellingUnit], [SellingUnitOfMeasure], [AltPriceRate]) VALUES
 ('US', 'T100', 'T100-4', 'WB White 4 QT', '07100004', 'SDS-T100', 150.00, 'USD', 4, 'Quart', 0.035);

INSERT INTO [vwRegionPaintSystemPriceSuffix] ([RegionName], [PaintSystemNumber], [PaintSystemShortDescription], [PriceSuffix], [UnitOfMeasure], [PriceBreak], [Margin]) VALUES
 ('US', '10', 'WB', 'A', 'Quart', 30, 0.30),
 ('US', '10', 'WB', 'B', 'Quart', 60, 0.35),
 ('US', '10', 'WB', 'C', 'Quart', 120, 0.40);

INSERT INTO [UfiCodes] ([Brand], [ProductNumber], [ProductDescription], [UfiCode]) VALUES
 ('Sample', 'T100', 'WB White', 'N1Q0-E0TR-700H-4V1K'),
 ('Sample', 'T200', 'WB Jet Black', 'X4W0-70N1-S00M-QD5Y'),
 ('Sample', 'P500', 'Epoxy Primer Grey', 'A2C0-H0DN-J00K-6V8R');

-- Colour usage: two makes with models, year ranges and owner colour codes; a dual-tone colour whose roof
-- is a related colour; the grey shades. MainMixLogicCode is the formula code (Formulas.ColorCode).
INSERT INTO [vwSearchUsageLookup] VALUES
 ('FORD', 'FOCUS', 'OXFORD WHITE', 'YZ', 'Z1', NULL, NULL, NULL, NULL, 2010, 2018, 'F1001', NULL, 'Main', 'F1001', '10', 'WB', 'Waterborne Basecoat', NULL, 2, 'N-101', 0, 0, 'FFFFFF', 'C-11', NULL, 'Solid', NULL, NULL, NULL, 'Clearcoat', 'Lab Verified', '2020-01-15', 'US'),
 ('FORD', 'F-150', 'RACE RED', 'PQ', NULL, NULL, NULL, NULL, NULL, 2015, NULL, 'F1002', NULL, 'Main', 'F1002', '10', 'WB', 'Waterborne Basecoat', 'Also used on bumpers', 0, 'N-102', 0, 0, 'C8102E', 'C-12', NULL, 'Solid', NULL, NULL, NULL, 'Clearcoat', 'Lab Verified', '2021-03-02', 'US'),
 ('HONDA', 'CIVIC', 'CRYSTAL BLACK PEARL', 'NH731P', NULL, NULL, NULL, NULL, NULL, 2012, 2020, 'H2001', NULL, 'Main', 'H2001', '10', 'WB', 'Waterborne Basecoat', NULL, 1, 'N-201', 0, 0, '1C1C1C', 'C-21', NULL, 'Pearl', NULL, NULL, NULL, 'Clearcoat', 'Lab Verified', '2019-06-20', 'US'),
 ('HONDA', 'ACCORD', 'MODERN STEEL / CRYSTAL BLACK ROOF', 'NH797M', NULL, NULL, NULL, NULL, NULL, 2018, NULL, 'H2002', 'H2001', 'Dual Tone', 'H2002', '10', 'WB', 'Waterborne Basecoat', NULL, 0, 'N-202', 1, 0, '5B5E63', 'C-22', NULL, 'Metallic', NULL, NULL, NULL, 'Clearcoat', 'In Review', '2022-09-09', 'US'),
 ('UNIVERSAL', '', 'GREY SHADE: BLACK', 'GS901', NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'GS901', NULL, 'Main', 'GS901', '10', 'WB', 'Waterborne Basecoat', NULL, 0, NULL, 0, 0, '000000', NULL, NULL, 'Solid', NULL, NULL, NULL, 'Undercoat', 'Lab Verified', '2020-01-01', 'US'),
 ('UNIVERSAL', '', 'GREY SHADE: WHITE', 'GS903', NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'GS903', NULL, 'Main', 'GS903', '10', 'WB', 'Waterborne Basecoat', NULL, 0, NULL, 0, 0, 'FFFFFF', NULL, NULL, 'Solid', NULL, NULL, NULL, 'Undercoat', 'Lab Verified', '2020-01-01', 'US'),
 ('UNIVERSAL', '', 'GREY SHADE: LIGHT GREY', 'GS905', NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'GS905', NULL, 'Main', 'GS905', '10', 'WB', 'Waterborne Basecoat', NULL, 0, NULL, 0, 0, 'C0C0C0', NULL, NULL, 'Solid', NULL, NULL, NULL, 'Undercoat', 'Lab Verified', '2020-01-01', 'US'),
 ('UNIVERSAL', '', 'GREY SHADE: GREY', 'GS906', NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'GS906', NULL, 'Main', 'GS906', '10', 'WB', 'Waterborne Basecoat', NULL, 0, NULL, 0, 0, '999999', NULL, NULL, 'Solid', NULL, NULL, NULL, 'Undercoat', 'Lab Verified', '2020-01-01', 'US'),
 ('UNIVERSAL', '', 'GREY SHADE: MID GREY', 'GS907', NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'GS907', NULL, 'Main', 'GS907', '10', 'WB', 'Waterborne Basecoat', NULL, 0, NULL, 0, 0, '777777', NULL, NULL, 'Solid', NULL, NULL, NULL, 'Undercoat', 'Lab Verified', '2020-01-01', 'US'),
 ('UNIVERSAL', '', 'GREY SHADE: DARK GREY', 'GS908', NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'GS908', NULL, 'Main', 'GS908', '10', 'WB', 'Waterborne Basecoat', NULL, 0, NULL, 0, 0, '444444', NULL, NULL, 'Solid', NULL, NULL, NULL, 'Undercoat', 'Lab Verified', '2020-01-01', 'US');

INSERT INTO [vwSearchRelatedColors] VALUES
 ('HONDA', 'ACCORD', 'CRYSTAL BLACK PEARL', 'NH731P', NULL, NULL, NULL, NULL, NULL, 2018, NULL, 'H2002', 'H2001', 'Roof', 'H2001', '10', 'WB', 'Waterborne Basecoat', 'Roof colour of the dual tone', 1, 'N-201');

INSERT INTO [vwSearchUsageVariants] VALUES
 ('F1001', 'Bluer', 'F1001-V1', '10', 'Waterborne Basecoat', NULL),
 ('F1001', 'Yellower', 'F1001-V2', '10', 'Waterborne Basecoat', NULL),
 ('H2001', 'Coarser', 'H2001-V1', '10', 'Waterborne Basecoat', NULL);

INSERT INTO [ColorUsageNotes] ([ColorCode], [Make], [Notes], [PaintSystemNumber]) VALUES
 ('F1001', 'FORD', 'Check the door jamb label for the code', '10');

INSERT INTO [ColorsSW] ([ColorId], [ColorCode], [ColorName]) VALUES (1001, 'F1001', 'OXFORD WHITE');

-- Formulas: weight percentages of up to fifteen products; a mix of 1000 g takes percentage x 10 grams.
INSERT INTO [Formulas] ([PaintSystemNumber], [ColorCode], [LayerNumber], [Version], [RevisionDate], [AlternateCode], [ProductNumber_01], [WeightPercentage_01], [ProductNumber_02], [WeightPercentage_02], [ProductNumber_03], [WeightPercentage_03], [ProductNumber_04], [WeightPercentage_04], [NavigatorNumber]) VALUES
 ('10', 'F1001', 1, 1.0, '2020-01-15', NULL, 'T100', 72.5, 'T200', 0.5, 'T900', 27.0, NULL, NULL, 'N-101'),
 ('10', 'F1001-V1', 1, 1.0, '2020-01-15', NULL, 'T100', 72.0, 'T400', 0.8, 'T200', 0.4, 'T900', 26.8, 'N-101'),
 ('10', 'F1001-V2', 1, 1.0, '2020-01-15', NULL, 'T100', 71.8, 'T300', 0.3, 'T200', 0.5, 'T900', 27.4, 'N-101'),
 ('10', 'F1002', 1, 2.0, '2021-03-02', NULL, 'T300', 64.0, 'T200', 1.5, 'T900', 34.5, NULL, NULL, 'N-102'),
 ('10', 'H2001', 1, 1.0, '2019-06-20', NULL, 'T200', 58.0, 'T400', 2.0, 'T900', 40.0, NULL, NULL, 'N-201'),
 ('10', 'H2001-V1', 1, 1.0, '2019-06-20', NULL, 'T200', 57.0, 'T400', 2.5, 'T500', 0.5, 'T900', 40.0, 'N-201'),
 ('10', 'H2002', 1, 1.0, '2022-09-09', NULL, 'T500', 35.0, 'T200', 6.0, 'T100', 4.0, 'T900', 55.0, 'N-202'),
 ('10', 'GS901', 1, 1.0, '2020-01-01', NULL, 'T200', 60.0, 'T900', 40.0, NULL, NULL, NULL, NULL, NULL),
 ('10', 'GS903', 1, 1.0, '2020-01-01', NULL, 'T100', 75.0, 'T900', 25.0, NULL, NULL, NULL, NULL, NULL),
 ('10', 'GS905', 1, 1.0, '2020-01-01', NULL, 'T100', 68.0, 'T200', 4.0, 'T900', 28.0, NULL, NULL, NULL),
 ('10', 'GS906', 1, 1.0, '2020-01-01', NULL, 'T100', 55.0, 'T200', 12.0, 'T900', 33.0, NULL, NULL, NULL),
 ('10', 'GS907', 1, 1.0, '2020-01-01', NULL, 'T100', 40.0, 'T200', 22.0, 'T900', 38.0, NULL, NULL, NULL),
 ('10', 'GS908', 1, 1.0, '2020-01-01', NULL, 'T100', 20.0, 'T200', 38.0, 'T900', 42.0, NULL, NULL, NULL);

-- Ready to spray: the waterborne basecoat takes 10 % reducer, and a flow additive at 0-10 % (Percent).
INSERT INTO [vwSearchColorRatios] VALUES
 (1, 'RTS 10%', 'AComponent', 'Parts', 'Volume', 5, 5, 10, '10', 'AComponent', 'Parts', 'Volume', 5, 5, 1, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 1, 'R700', 'WB', 'Waterborne Basecoat', 1, 'Basecoat ready to spray');

-- Primers and clears: a category (StandardDescription) with its products; each product's ratio with
-- hardener and reducer, and the reducer range of the primer as an additive.
INSERT INTO [vwSearchProductRatioHeader] VALUES
 ('P500', 'Epoxy Primer Grey', 'Epoxy Grey', 'P', 'Primers', 2, 'Primers', '4:1 + 10-20% reducer'),
 ('C600', 'High Solids Clear', 'HS Clear', 'C', 'Clears', 3, 'Clears', '2:1');

INSERT INTO [vwSearchProductRatios] VALUES
 (2, 'Primers', 'AComponent', 'Parts', 'Volume', 5, 5, 4, 'P500', 'AComponent', 'Parts', 'Volume', 5, 5, 1, 'H510', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 1, '4:1 + 10-20% reducer'),
 (3, 'Clears', 'AComponent', 'Parts', 'Volume', 5, 5, 2, 'C600', 'AComponent', 'Parts', 'Volume', 5, 5, 1, 'H610', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 1, '2:1');

INSERT INTO [vwSearchRatioAdditives] VALUES
 (1, 'A710', 'Total Mix', 'Percent', 'Volume', 1, 0, 10, 0),
 (2, 'R520', 'Modified AComponent', 'Percent', 'Volume', 1, 10, 20, 0);

-- A second clear, so the Clears category lists its products to choose from.
INSERT INTO [vwSearchAllProducts] VALUES
 ('PC', 'P/C', 'Primers and Clears', 'C', 'Clears', 'C650', 'Fast Dry Clear', 'Fast Clear', 1.00, 450, 3.76, 3.67, 3.67, 0, 52.0, 48.0, 0, 0, 0, 0, 0);
INSERT INTO [Products] ([ProductNumber], [ProductDescription], [ProductShortDescription], [Density], [VOCDry], [VOCDryME], [VOCTotal], [VOCTotalME], [WeightPercentWater], [WeightPercentSolidMaterial], [WeightPercentSolvent], [ContainsAluminum], [WeightPercentAcetone], [WeightPercentPctbf], [WeightPercentTba], [WeightPercentMa])
 SELECT [ProductNumber], [ProductDescription], [ProductShortDescription], [Density], [VOCDry], [VOCDryME], [VOCTotal], [VOCTotalME], [WeightPercentWater], [WeightPercentSolidMaterial], [WeightPercentSolvent], [ContainsAluminum], [WeightPercentAcetone], [WeightPercentPctbf], [WeightPercentTba], [WeightPercentMa] FROM [vwSearchAllProducts] WHERE [ProductNumber] = 'C650';
INSERT INTO [ProductPrices] ([RegionName], [ProductNumber], [MarketingItemNumber], [Description], [BarCode], [MSDSNumber], [PriceRate], [MonetaryCurrency], [SellingUnit], [SellingUnitOfMeasure], [AltPriceRate]) VALUES
 ('US', 'C650', 'C650', 'Fast Dry Clear 1 QT', '07000015', 'SDS-C650', 77.50, 'USD', 1, 'Quart', 0.07);
INSERT INTO [vwSearchProductRatioHeader] VALUES
 ('C650', 'Fast Dry Clear', 'Fast Clear', 'C', 'Clears', 4, 'Clears', '4:1');
INSERT INTO [vwSearchProductRatios] VALUES
 (4, 'Clears', 'AComponent', 'Parts', 'Volume', 5, 5, 4, 'C650', 'AComponent', 'Parts', 'Volume', 5, 5, 1, 'H610', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 1, '4:1');
