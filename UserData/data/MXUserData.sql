-- MXUserData.db: the V12 user database that MixLogic copies to MXUserDataV12.db when there is none
-- (InitMixLogicUserDatabase). Built by UserData.csproj with the sqlite3 tool. Tables and columns are those
-- the SQL and ColumnTypes of UserData.Manager use; tables and columns that the upgrade steps (UpgradeTo2..12)
-- create are declared as those steps declare them. No rows.
CREATE TABLE [ApplicationToColor] (
  [ApplicationToColorId] INTEGER PRIMARY KEY,
  [CustomColorId] INTEGER,
  [CustomColorApplicationId] INTEGER
);
CREATE TABLE [AuditJob] (
  [AuditJobId] INTEGER PRIMARY KEY,
  [AuditDate] DateTime,
  [JobId] INTEGER,
  [ActionResult] nvarchar(100) collate nocase,
  [UserName] nvarchar(100) collate nocase
);
CREATE TABLE [AuditMix] (
  [AuditMixId] INTEGER PRIMARY KEY,
  [AuditDate] DateTime,
  [MixId] INTEGER,
  [ActionResult] nvarchar(100) collate nocase,
  [MixerName] nvarchar(100) collate nocase
);
CREATE TABLE [AuditMixIngredient] (
  [AuditMixIngredientId] INTEGER PRIMARY KEY,
  [MixIngredientId] INTEGER,
  [TargetGrams] numeric,
  [ActualGrams] numeric,
  [ActionResult] nvarchar(100) collate nocase,
  [MixerName] nvarchar(100) collate nocase,
  [AuditDate] DateTime
);
CREATE TABLE [BillTo] (
  [BillToId] INTEGER PRIMARY KEY,
  [CompanyName] nvarchar(100) collate nocase,
  [BillingProfile] nvarchar(100) collate nocase,
  [Title] nvarchar(100) collate nocase,
  [ContactFirstName] nvarchar(100) collate nocase,
  [ContactLastName] nvarchar(100) collate nocase,
  [AddressLine1] nvarchar(100) collate nocase,
  [AddressLine2] nvarchar(100) collate nocase,
  [PostalCode] nvarchar(100) collate nocase,
  [City] nvarchar(100) collate nocase,
  [State] nvarchar(100) collate nocase,
  [Country] nvarchar(100) collate nocase,
  [PrimaryPhone] nvarchar(100) collate nocase,
  [SecondaryPhone] nvarchar(100) collate nocase,
  [FaxNumber] nvarchar(100) collate nocase,
  [EmailAddress] nvarchar(100) collate nocase
);
CREATE TABLE [CustomColor] (
  [CustomColorId] INTEGER PRIMARY KEY,
  [ColorDescription] nvarchar(100) collate nocase,
  [Layer] nvarchar(100) collate nocase,
  [LayerDescription] nvarchar(100) collate nocase,
  [Customer] nvarchar(100) collate nocase,
  [SprayoutCardNumber] nvarchar(100) collate nocase,
  [Notes] nvarchar(100) collate nocase,
  [PaintSystemNumber] nvarchar(100) collate nocase,
  [PaintSystemDescription] nvarchar(100) collate nocase,
  [Make] nvarchar(50) collate nocase default '',
  [Model] nvarchar(50) collate nocase default '',
  [OEMCode_1] nvarchar(50) collate nocase default '',
  [OEMCode_2] nvarchar(50) collate nocase default '',
  [FormulaNumber] nvarchar(50) collate nocase default '',
  [FormulaPrefix] nvarchar(50) collate nocase default '',
  [FormulaSuffix] nvarchar(50) collate nocase default '',
  [ApplicationLocation] nvarchar(50) collate nocase default '',
  [RevisionDate] DateTime,
  [IsDeleted] integer default 0,
  [ImportNotes] nvarchar(100) collate nocase
);
CREATE TABLE [CustomColorApplication] (
  [CustomColorApplicationId] INTEGER PRIMARY KEY,
  [Make] nvarchar(50) collate nocase,
  [Model] nvarchar(50) collate nocase,
  [OEMCode] nvarchar(50) collate nocase,
  [ColorDescription] nvarchar(100) collate nocase,
  [StartYear] integer,
  [EndYear] integer,
  [Usage] nvarchar(50) collate nocase,
  [ColorFamily] nvarchar(50) collate nocase,
  [VehicleInfo] nvarchar(50) collate nocase default '',
  [Customer] nvarchar(50) collate nocase default '',
  [AlternateOEMCode] nvarchar(50) collate nocase default '',
  [ApplicationLocation] nvarchar(50) collate nocase default ''
);
CREATE TABLE [CustomColorComment] (
  [CustomColorCommentId] INTEGER PRIMARY KEY,
  [CustomColorId] INTEGER,
  [Sequence] INTEGER,
  [Comment] nvarchar(100) collate nocase
);
CREATE TABLE [CustomColorDescription] (
  [CustomColorDescriptionId] INTEGER PRIMARY KEY,
  [CustomColorId] INTEGER,
  [ColorDescription] nvarchar(100) collate nocase
);
CREATE TABLE [CustomColorIngredient] (
  [CustomColorIngredientId] INTEGER PRIMARY KEY,
  [CustomColorId] INTEGER,
  [ProductNumber] nvarchar(100) collate nocase,
  [ProductDescription] nvarchar(100) collate nocase,
  [GramWeight] numeric,
  [Sequence] INTEGER
);
CREATE TABLE [CustomPaintSystem] (
  [CustomPaintSystemId] INTEGER PRIMARY KEY,
  [PaintSystemNumber] nvarchar(50) collate nocase,
  [PaintSystemShortDescription] nvarchar(50) collate nocase,
  [PaintSystemDescription] nvarchar(50) collate nocase
);
CREATE TABLE [CustomPaintSystemProduct] (
  [CustomPaintSystemProductId] INTEGER PRIMARY KEY,
  [PaintSystemNumber] nvarchar(50) collate nocase,
  [ProductNumber] nvarchar(50) collate nocase
);
CREATE TABLE [Ingredient] (
  [IngredientId] INTEGER PRIMARY KEY,
  [ProductNumber] nvarchar(100) collate nocase,
  [ProductDescription] nvarchar(100) collate nocase,
  [Density] numeric,
  [WeightPercentWater] numeric,
  [WeightPercentSolidMaterial] numeric,
  [WeightPercentSolvent] numeric,
  [WeightPercentAcetone] numeric,
  [WeightPercentPctbf] numeric,
  [WeightPercentTba] numeric,
  [WeightPercentMa] numeric,
  [VOCGramsPerLiterRate] numeric,
  [VOCGramsPerLiterRateExempt] numeric,
  [IsDeleted] integer default 0
);
CREATE TABLE [Insurance] (
  [InsuranceId] INTEGER PRIMARY KEY,
  [CompanyName] nvarchar(100) collate nocase,
  [InsuranceGroup] nvarchar(100) collate nocase,
  [Title] nvarchar(100) collate nocase,
  [ContactFirstName] nvarchar(100) collate nocase,
  [ContactLastName] nvarchar(100) collate nocase,
  [AddressLine1] nvarchar(100) collate nocase,
  [AddressLine2] nvarchar(100) collate nocase,
  [PostalCode] nvarchar(100) collate nocase,
  [City] nvarchar(100) collate nocase,
  [State] nvarchar(100) collate nocase,
  [Country] nvarchar(100) collate nocase,
  [PrimaryPhone] nvarchar(100) collate nocase,
  [SecondaryPhone] nvarchar(100) collate nocase,
  [FaxNumber] nvarchar(100) collate nocase,
  [EmailAddress] nvarchar(100) collate nocase
);
CREATE TABLE [Job] (
  [JobId] INTEGER PRIMARY KEY,
  [CreateDate] DateTime,
  [CloseDate] DateTime,
  [RepairOrderNumber] nvarchar(100) collate nocase,
  [OwnerClaim] nvarchar(100) collate nocase,
  [Status] nvarchar(100) collate nocase,
  [EMSType] nvarchar(100) collate nocase,
  [EstimateID] nvarchar(100) collate nocase,
  [InvoiceId] nvarchar(100) collate nocase,
  [CreatedBy] nvarchar(100) collate nocase,
  [LastModifiedBy] nvarchar(100) collate nocase,
  [RefinishHours] numeric,
  [RepairHours] numeric,
  [PaymentAmount] numeric,
  [Allowance] numeric,
  [VehicleId] INTEGER,
  [OwnerId] INTEGER,
  [InsuranceId] INTEGER,
  [BillToId] INTEGER,
  [PanelSelectorId] INTEGER,
  [JobDescription] nvarchar(100) collate nocase,
  [TotalCost] numeric,
  [TotalPrice] numeric,
  [AssignedTo] nvarchar(100) collate nocase
);
CREATE TABLE [JobPanel] (
  [JobPanelId] INTEGER PRIMARY KEY,
  [JobId] INTEGER,
  [PanelId] INTEGER,
  [PanelOperationId] INTEGER
);
CREATE TABLE [JobPanelTemplate] (
  [JobPanelTemplateId] INTEGER PRIMARY KEY,
  [JobPanelId] INTEGER,
  [TemplateId] INTEGER
);
CREATE TABLE [LabelMessage] (
  [LabelMessageId] INTEGER PRIMARY KEY,
  [Message] nvarchar(200) collate nocase
);
CREATE TABLE [Mix] (
  [MixId] INTEGER PRIMARY KEY AUTOINCREMENT,
  [JobId] INTEGER,
  [ColorDescription] nvarchar(100) collate nocase,
  [PaintSystemNumber] nvarchar(100) collate nocase,
  [PaintSystemDescription] nvarchar(100) collate nocase,
  [Make] nvarchar(100) collate nocase,
  [Model] nvarchar(100) collate nocase,
  [OEMCode] nvarchar(100) collate nocase,
  [Years] nvarchar(100) collate nocase,
  [ColorBookNumber] nvarchar(100) collate nocase,
  [StandardFormulaCode] nvarchar(100) collate nocase,
  [FormulaCode] nvarchar(100) collate nocase,
  [Position] nvarchar(100) collate nocase,
  [Notes] nvarchar(100) collate nocase,
  [CombinedDescription] nvarchar(100) collate nocase,
  [HeaderInformation] nvarchar(100) collate nocase,
  [Variant] nvarchar(100) collate nocase,
  [Layer] nvarchar(100) collate nocase,
  [Version] nvarchar(100) collate nocase,
  [RevisionDate] DateTime,
  [Solids] nvarchar(100) collate nocase,
  [PriceSuffix] nvarchar(100) collate nocase,
  [Status] nvarchar(100) collate nocase,
  [IsPrimerClear] integer,
  [LiterAmount] numeric,
  [MixAmount] numeric,
  [UnitOfMeasure] nvarchar(100) collate nocase,
  [GramAmountWasted] numeric,
  [LiterAmountWasted] numeric,
  [MixCost] numeric,
  [MixPrice] numeric,
  [WasteCost] numeric,
  [CostPerGram] numeric,
  [PricePerGram] numeric,
  [RatioDescription] nvarchar(100) collate nocase,
  [VOCGramsPerLiterRate] numeric,
  [VOCGramsPerLiterRateExempt] numeric,
  [VOCSprayedGrams] numeric,
  [VOCLessExemptSprayedGrams] numeric,
  [MixedBy] nvarchar(100) collate nocase,
  [MixDate] DateTime,
  [AssignedTo] nvarchar(100) collate nocase
);
CREATE TABLE [MixComment] (
  [MixCommentId] INTEGER PRIMARY KEY,
  [MixId] INTEGER,
  [Sequence] INTEGER,
  [Comment] nvarchar(100) collate nocase
);
CREATE TABLE [MixIngredient] (
  [MixIngredientId] INTEGER PRIMARY KEY,
  [MixId] INTEGER,
  [IngredientId] INTEGER,
  [ProductId] INTEGER,
  [MixStatus] nvarchar(100) collate nocase,
  [Sequence] INTEGER,
  [TargetGrams] numeric,
  [TargetLiters] numeric,
  [ActualGrams] numeric,
  [ActualLiters] numeric,
  [TintedGrams] numeric,
  [TintedLiters] numeric,
  [WasteGrams] numeric,
  [WasteLiters] numeric,
  [CostPerGram] numeric,
  [PricePerGram] numeric,
  [MixCost] numeric,
  [MixPrice] numeric,
  [WasteCost] numeric,
  [Ratio] numeric,
  [QuantitativeMeasure] nvarchar(100) collate nocase,
  [ProportionalMeasure] nvarchar(100) collate nocase,
  [ComputationRule] nvarchar(100) collate nocase,
  [VOCSprayedGrams] numeric,
  [VOCLessExemptSprayedGrams] numeric,
  [MixedBy] nvarchar(100) collate nocase,
  [MixedDate] DateTime,
  [IsSprayableComponent] integer,
  [ReferenceGramWeight] numeric
);
CREATE TABLE [Owner] (
  [OwnerId] INTEGER PRIMARY KEY,
  [CompanyName] nvarchar(100) collate nocase,
  [Title] nvarchar(100) collate nocase,
  [ContactFirstName] nvarchar(100) collate nocase,
  [ContactLastName] nvarchar(100) collate nocase,
  [AddressLine1] nvarchar(100) collate nocase,
  [AddressLine2] nvarchar(100) collate nocase,
  [PostalCode] nvarchar(100) collate nocase,
  [City] nvarchar(100) collate nocase,
  [State] nvarchar(100) collate nocase,
  [Country] nvarchar(100) collate nocase,
  [PrimaryPhone] nvarchar(100) collate nocase,
  [SecondaryPhone] nvarchar(100) collate nocase,
  [FaxNumber] nvarchar(100) collate nocase,
  [EmailAddress] nvarchar(100) collate nocase
);
CREATE TABLE [Panel] (
  [PanelId] INTEGER PRIMARY KEY,
  [PanelCode] nvarchar(100) collate nocase,
  [PanelDescription] nvarchar(100) collate nocase
);
CREATE TABLE [PanelOperation] (
  [PanelOperationId] INTEGER PRIMARY KEY,
  [OperationDescription] nvarchar(100) collate nocase
);
CREATE TABLE [PanelSelector] (
  [PanelSelectorId] INTEGER PRIMARY KEY,
  [VehicleType] nvarchar(100) collate nocase,
  [BodyStyle] nvarchar(100) collate nocase
);
CREATE TABLE [Printer] (
  [PrinterId] INTEGER PRIMARY KEY,
  [WorkStation] nvarchar(100) collate nocase,
  [PrinterName] nvarchar(100) collate nocase,
  [LabelStyle] nvarchar(100) collate nocase,
  [AutoPrintAfterMix] integer,
  [AutoPrintCopyCount] INTEGER
);
CREATE TABLE [Product] (
  [ProductId] INTEGER PRIMARY KEY,
  [Barcode] nvarchar(100) collate nocase,
  [Category] nvarchar(100) collate nocase,
  [Brand] nvarchar(100) collate nocase,
  [ProductNumber] nvarchar(100) collate nocase,
  [ProductDescription] nvarchar(100) collate nocase,
  [GramCost] numeric,
  [GramPrice] numeric
);
CREATE TABLE [ProductRatioStatus] (
  [ProductRatioStatusId] INTEGER PRIMARY KEY,
  [ProductNumber] nvarchar(50) collate nocase,
  [ProductDescription] nvarchar(150) collate nocase,
  [IsActive] integer
);
CREATE TABLE [ProductUsage] (
  [ProductUsageId] INTEGER PRIMARY KEY,
  [ProductId] INTEGER,
  [MixId] INTEGER,
  [JobId] INTEGER,
  [Grams] numeric,
  [MixDate] DateTime,
  [Cost] numeric,
  [Price] numeric,
  [UsageCategory] nvarchar(100) collate nocase
);
CREATE TABLE [RegionalSettings] (
  [RegionalSettingsId] INTEGER PRIMARY KEY,
  [PriceRegion] nvarchar(100) collate nocase,
  [VOCOnlyWaterExempt] integer
);
CREATE TABLE [Scale] (
  [ScaleId] INTEGER PRIMARY KEY,
  [Workstation] nvarchar(100) collate nocase,
  [ScaleOptionCode] nvarchar(100) collate nocase,
  [InterfaceClass] nvarchar(100) collate nocase,
  [ScaleDescription] nvarchar(100) collate nocase,
  [Model] nvarchar(100) collate nocase,
  [Category] nvarchar(100) collate nocase,
  [Communications] nvarchar(100) collate nocase,
  [MaximumGramWeight] numeric,
  [Params] nvarchar(100) collate nocase
);
CREATE TABLE [SuggestedQuantity] (
  [SuggestedQuantityId] INTEGER PRIMARY KEY,
  [ProductType] nvarchar(50) collate nocase,
  [QuantitySuggested] numeric,
  [ActualQuantity] numeric,
  [JobId] Integer,
  [MixId] Integer
);
CREATE TABLE [Template] (
  [TemplateId] INTEGER PRIMARY KEY,
  [TemplateDescription] nvarchar(100) collate nocase
);
CREATE TABLE [TemplateProduct] (
  [TemplateProductId] INTEGER PRIMARY KEY,
  [TemplateId] INTEGER,
  [ProductId] INTEGER,
  [Quantity] numeric
);
CREATE TABLE [Vehicle] (
  [VehicleId] INTEGER PRIMARY KEY,
  [VIN] nvarchar(100) collate nocase,
  [Year] nvarchar(100) collate nocase,
  [Type] nvarchar(100) collate nocase,
  [Make] nvarchar(100) collate nocase,
  [Model] nvarchar(100) collate nocase,
  [Description] nvarchar(100) collate nocase,
  [License] nvarchar(100) collate nocase,
  [State] nvarchar(100) collate nocase,
  [Mileage] numeric,
  [ColorDescription] nvarchar(100) collate nocase,
  [ColorFamily] nvarchar(100) collate nocase,
  [ColorCode] nvarchar(100) collate nocase,
  [Notes] nvarchar(100) collate nocase
);
