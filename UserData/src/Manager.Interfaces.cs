/*
 * Declares, inside the partial Manager class, the delegate signatures through which record classes
 * hand query text to a data store, and one property contract per stored record or search result.
 * Stored records carry a nullable int key; ProductRatioStatus.Commit fills its key from the int
 * its Insert call returns and from then on updates instead of inserting. Links between records are
 * plain int fields holding another record's key, such as IJob.OwnerId pointing at IOwner.OwnerId.
 * Search-result interfaces flatten columns from several records into one shape, with non-nullable
 * keys and, for date searches, nullable DateFrom and DateTo bounds.
 */
using System;
using System.Collections.Generic;

namespace UserData {
public partial class Manager {

  /// <summary>
  /// Takes and returns nothing, so no transaction state passes through this signature; whatever
  /// connection or handle the transaction uses stays with the code that supplies the handler.
  /// </summary>
  public delegate void BeginTransactionHandler();
  public delegate void EndTransactionHandler();
  /// <summary>
  /// Returns an int for the inserted row; by the same pattern, ProductRatioStatus.Commit stores the
  /// int that its Insert call returns as the new record's key.
  /// </summary>
  public delegate int InsertQueryHandler(string query);
  /// <summary>
  /// Returns each result row as an object array, with the caller naming the expected column types;
  /// ProductRatioStatus keeps a static array of int, string, string, bool, matching the order of
  /// the IProductRatioStatus members.
  /// </summary>
  public delegate List<object[]> QueryHandler(string query,Type[] columnTypes);
  public delegate int NonQueryHandler(string query);
  /// <summary>
  /// Join record that ties one custom color to one custom color application by their keys, so a
  /// color can be linked to many applications and the reverse.
  /// </summary>
  public interface IApplicationToColor {
    /// <summary>
    /// Null until the record has been inserted and given a key.
    /// </summary>
    int? ApplicationToColorId {get;set;}
    int CustomColorId {get;set;}
    int CustomColorApplicationId {get;set;}
  }
  /// <summary>
  /// Audit entry for a job action, recording when it happened, which job, the outcome text and the
  /// user name.
  /// </summary>
  public interface IAuditJob {
    int? AuditJobId {get;set;}
    DateTime AuditDate {get;set;}
    int JobId {get;set;}
    string ActionResult {get;set;}
    string UserName {get;set;}
  }
  public interface IAuditMix {
    int? AuditMixId {get;set;}
    DateTime AuditDate {get;set;}
    int MixId {get;set;}
    string ActionResult {get;set;}
    string MixerName {get;set;}
  }
  /// <summary>
  /// Keeps both the target and the actual gram weight of one mix ingredient, so an audit can
  /// compare what was asked for with what was dispensed.
  /// </summary>
  public interface IAuditMixIngredient {
    int? AuditMixIngredientId {get;set;}
    int MixIngredientId {get;set;}
    decimal TargetGrams {get;set;}
    decimal ActualGrams {get;set;}
    string ActionResult {get;set;}
    string MixerName {get;set;}
    DateTime AuditDate {get;set;}
  }
  /// <summary>
  /// Contact and address shape, shared field for field with IInsurance and IOwner apart from the
  /// first extra field (BillingProfile here, InsuranceGroup there, none on IOwner).
  /// </summary>
  public interface IBillTo {
    int? BillToId {get;set;}
    string CompanyName {get;set;}
    string BillingProfile {get;set;}
    string Title {get;set;}
    string ContactFirstName {get;set;}
    string ContactLastName {get;set;}
    string AddressLine1 {get;set;}
    string AddressLine2 {get;set;}
    string PostalCode {get;set;}
    string City {get;set;}
    string State {get;set;}
    string Country {get;set;}
    string PrimaryPhone {get;set;}
    string SecondaryPhone {get;set;}
    string FaxNumber {get;set;}
    string EmailAddress {get;set;}
  }
  /// <summary>
  /// The formula fields (number, prefix, suffix) and paint system fields describe a custom color;
  /// deletion state is a bool on the record itself, so a deleted color still has a row.
  /// </summary>
  public interface ICustomColor {
    int? CustomColorId {get;set;}
    string ColorDescription {get;set;}
    string Layer {get;set;}
    string LayerDescription {get;set;}
    string Customer {get;set;}
    string SprayoutCardNumber {get;set;}
    string Notes {get;set;}
    string PaintSystemNumber {get;set;}
    string PaintSystemDescription {get;set;}
    string Make {get;set;}
    string Model {get;set;}
    string OEMCode_1 {get;set;}
    string OEMCode_2 {get;set;}
    string FormulaNumber {get;set;}
    string FormulaPrefix {get;set;}
    string FormulaSuffix {get;set;}
    string ApplicationLocation {get;set;}
    /// <summary>
    /// Nullable here, while IMix.RevisionDate is a plain DateTime and so needs a value on every
    /// mix.
    /// </summary>
    DateTime? RevisionDate {get;set;}
    bool IsDeleted {get;set;}
  }
  public interface ICustomColorApplication {
    int? CustomColorApplicationId {get;set;}
    string Make {get;set;}
    string Model {get;set;}
    string OEMCode {get;set;}
    string ColorDescription {get;set;}
    /// <summary>
    /// StartYear and EndYear are ints, giving an inclusive year span for the vehicle application.
    /// </summary>
    int StartYear {get;set;}
    int EndYear {get;set;}
    string Usage {get;set;}
    string ColorFamily {get;set;}
    string VehicleInfo {get;set;}
    string Customer {get;set;}
    string AlternateOEMCode {get;set;}
    string ApplicationLocation {get;set;}
    int CustomColorId {get;set;}
  }
  /// <summary>
  /// Sequence fixes the order in which several comment lines for the same custom color are shown.
  /// </summary>
  public interface ICustomColorComment {
    int? CustomColorCommentId {get;set;}
    int CustomColorId {get;set;}
    int Sequence {get;set;}
    string Comment {get;set;}
  }
  public interface ICustomColorDescription {
    int? CustomColorDescriptionId {get;set;}
    int CustomColorId {get;set;}
    string ColorDescription {get;set;}
  }
  /// <summary>
  /// GramWeight is the amount of one product in a custom color formula, and Sequence sets the order
  /// of ingredients within that formula.
  /// </summary>
  public interface ICustomColorIngredient {
    int? CustomColorIngredientId {get;set;}
    int CustomColorId {get;set;}
    string ProductNumber {get;set;}
    string ProductDescription {get;set;}
    decimal GramWeight {get;set;}
    int Sequence {get;set;}
  }
  public interface ICustomPaintSystem {
    int? CustomPaintSystemId {get;set;}
    string PaintSystemNumber {get;set;}
    string PaintSystemShortDescription {get;set;}
    string PaintSystemDescription {get;set;}
  }
  public interface ICustomPaintSystemProduct {
    int? CustomPaintSystemProductId {get;set;}
    string PaintSystemNumber {get;set;}
    string ProductNumber {get;set;}
  }
  /// <summary>
  /// Single-field result shape, holding only the last repair order number as text.
  /// </summary>
  public interface IGetLastRepairOrderNumber {
    string LastRepairOrderNumber {get;set;}
  }
  /// <summary>
  /// Holds density, the weight-percent breakdown of the product and two VOC rates in grams per
  /// liter, plain and exempt, which the mix VOC totals are built from.
  /// </summary>
  public interface IIngredient {
    int? IngredientId {get;set;}
    string ProductNumber {get;set;}
    string ProductDescription {get;set;}
    decimal Density {get;set;}
    decimal WeightPercentWater {get;set;}
    decimal WeightPercentSolidMaterial {get;set;}
    decimal WeightPercentSolvent {get;set;}
    decimal WeightPercentAcetone {get;set;}
    decimal WeightPercentPctbf {get;set;}
    decimal WeightPercentTba {get;set;}
    decimal WeightPercentMa {get;set;}
    decimal VOCGramsPerLiterRate {get;set;}
    decimal VOCGramsPerLiterRateExempt {get;set;}
  }
  public interface IInsurance {
    int? InsuranceId {get;set;}
    string CompanyName {get;set;}
    string InsuranceGroup {get;set;}
    string Title {get;set;}
    string ContactFirstName {get;set;}
    string ContactLastName {get;set;}
    string AddressLine1 {get;set;}
    string AddressLine2 {get;set;}
    string PostalCode {get;set;}
    string City {get;set;}
    string State {get;set;}
    string Country {get;set;}
    string PrimaryPhone {get;set;}
    string SecondaryPhone {get;set;}
    string FaxNumber {get;set;}
    string EmailAddress {get;set;}
  }
  /// <summary>
  /// Central job record: CreateDate is required while CloseDate stays null on open jobs, and
  /// VehicleId, OwnerId, InsuranceId, BillToId and PanelSelectorId are keys of the matching
  /// records.
  /// </summary>
  public interface IJob {
    int? JobId {get;set;}
    DateTime CreateDate {get;set;}
    DateTime? CloseDate {get;set;}
    string RepairOrderNumber {get;set;}
    string OwnerClaim {get;set;}
    string Status {get;set;}
    string EMSType {get;set;}
    string EstimateID {get;set;}
    string InvoiceId {get;set;}
    string CreatedBy {get;set;}
    string LastModifiedBy {get;set;}
    decimal RefinishHours {get;set;}
    decimal RepairHours {get;set;}
    decimal PaymentAmount {get;set;}
    decimal Allowance {get;set;}
    int VehicleId {get;set;}
    int OwnerId {get;set;}
    int InsuranceId {get;set;}
    int BillToId {get;set;}
    int PanelSelectorId {get;set;}
    string JobDescription {get;set;}
    decimal TotalCost {get;set;}
    decimal TotalPrice {get;set;}
    string AssignedTo {get;set;}
  }
  /// <summary>
  /// Links a job to a panel and to the operation done on that panel; IJobPanelTemplate then
  /// attaches templates to one of these links.
  /// </summary>
  public interface IJobPanel {
    int? JobPanelId {get;set;}
    int JobId {get;set;}
    int PanelId {get;set;}
    int PanelOperationId {get;set;}
  }
  public interface IJobPanelTemplate {
    int? JobPanelTemplateId {get;set;}
    int JobPanelId {get;set;}
    int TemplateId {get;set;}
  }
  public interface ILabelMessage {
    int? LabelMessageId {get;set;}
    string Message {get;set;}
  }
  /// <summary>
  /// One mix made for a job, with the formula description, amounts in liters and in the unit of
  /// measure, waste, cost and price, and VOC totals; MixDate and MixedBy record when and by whom it
  /// was mixed.
  /// </summary>
  public interface IMix {
    int? MixId {get;set;}
    int JobId {get;set;}
    string ColorDescription {get;set;}
    string PaintSystemNumber {get;set;}
    string PaintSystemDescription {get;set;}
    string Make {get;set;}
    string Model {get;set;}
    string OEMCode {get;set;}
    string Years {get;set;}
    string ColorBookNumber {get;set;}
    string StandardFormulaCode {get;set;}
    string FormulaCode {get;set;}
    string Position {get;set;}
    string Notes {get;set;}
    string CombinedDescription {get;set;}
    string HeaderInformation {get;set;}
    string Variant {get;set;}
    string Layer {get;set;}
    string Version {get;set;}
    DateTime RevisionDate {get;set;}
    string Solids {get;set;}
    string PriceSuffix {get;set;}
    string Status {get;set;}
    bool IsPrimerClear {get;set;}
    decimal LiterAmount {get;set;}
    decimal MixAmount {get;set;}
    string UnitOfMeasure {get;set;}
    decimal GramAmountWasted {get;set;}
    decimal LiterAmountWasted {get;set;}
    decimal MixCost {get;set;}
    decimal MixPrice {get;set;}
    decimal WasteCost {get;set;}
    decimal CostPerGram {get;set;}
    decimal PricePerGram {get;set;}
    string RatioDescription {get;set;}
    decimal VOCGramsPerLiterRate {get;set;}
    decimal VOCGramsPerLiterRateExempt {get;set;}
    decimal VOCSprayedGrams {get;set;}
    decimal VOCLessExemptSprayedGrams {get;set;}
    string MixedBy {get;set;}
    DateTime? MixDate {get;set;}
    string AssignedTo {get;set;}
  }
  public interface IMixComment {
    int? MixCommentId {get;set;}
    int MixId {get;set;}
    int Sequence {get;set;}
    string Comment {get;set;}
  }
  /// <summary>
  /// One ingredient line within a mix, tracking target, actual, tinted and waste amounts in both
  /// grams and liters, plus cost, price and VOC per line.
  /// </summary>
  public interface IMixIngredient {
    int? MixIngredientId {get;set;}
    int MixId {get;set;}
    int IngredientId {get;set;}
    int ProductId {get;set;}
    string MixStatus {get;set;}
    int Sequence {get;set;}
    decimal TargetGrams {get;set;}
    decimal TargetLiters {get;set;}
    decimal ActualGrams {get;set;}
    decimal ActualLiters {get;set;}
    decimal TintedGrams {get;set;}
    decimal TintedLiters {get;set;}
    decimal WasteGrams {get;set;}
    decimal WasteLiters {get;set;}
    decimal CostPerGram {get;set;}
    decimal PricePerGram {get;set;}
    decimal MixCost {get;set;}
    decimal MixPrice {get;set;}
    decimal WasteCost {get;set;}
    decimal Ratio {get;set;}
    string QuantitativeMeasure {get;set;}
    string ProportionalMeasure {get;set;}
    string ComputationRule {get;set;}
    decimal VOCSprayedGrams {get;set;}
    decimal VOCLessExemptSprayedGrams {get;set;}
    string MixedBy {get;set;}
    DateTime? MixedDate {get;set;}
    /// <summary>
    /// Flags whether this ingredient counts as sprayable, as opposed to other parts of the mix.
    /// </summary>
    bool IsSprayableComponent {get;set;}
    decimal ReferenceGramWeight {get;set;}
  }
  public interface IOwner {
    int? OwnerId {get;set;}
    string CompanyName {get;set;}
    string Title {get;set;}
    string ContactFirstName {get;set;}
    string ContactLastName {get;set;}
    string AddressLine1 {get;set;}
    string AddressLine2 {get;set;}
    string PostalCode {get;set;}
    string City {get;set;}
    string State {get;set;}
    string Country {get;set;}
    string PrimaryPhone {get;set;}
    string SecondaryPhone {get;set;}
    string FaxNumber {get;set;}
    string EmailAddress {get;set;}
  }
  public interface IPanel {
    int? PanelId {get;set;}
    string PanelCode {get;set;}
    string PanelDescription {get;set;}
  }
  public interface IPanelOperation {
    int? PanelOperationId {get;set;}
    string OperationDescription {get;set;}
  }
  public interface IPanelSelector {
    int? PanelSelectorId {get;set;}
    string VehicleType {get;set;}
    string BodyStyle {get;set;}
  }
  /// <summary>
  /// Per-workstation label printer settings, including whether to print automatically after a mix
  /// and how many copies.
  /// </summary>
  public interface IPrinter {
    int? PrinterId {get;set;}
    string WorkStation {get;set;}
    string PrinterName {get;set;}
    string LabelStyle {get;set;}
    bool AutoPrintAfterMix {get;set;}
    int AutoPrintCopyCount {get;set;}
  }
  /// <summary>
  /// GramCost and GramPrice give cost and price per gram of the product.
  /// </summary>
  public interface IProduct {
    int? ProductId {get;set;}
    string Barcode {get;set;}
    string Category {get;set;}
    string Brand {get;set;}
    string ProductNumber {get;set;}
    string ProductDescription {get;set;}
    decimal GramCost {get;set;}
    decimal GramPrice {get;set;}
  }
  /// <summary>
  /// ProductRatioStatus.Commit replaces a null ProductNumber with an empty string and cuts
  /// ProductNumber to 50 characters and ProductDescription to 150 before writing.
  /// </summary>
  public interface IProductRatioStatus {
    int? ProductRatioStatusId {get;set;}
    string ProductNumber {get;set;}
    string ProductDescription {get;set;}
    bool IsActive {get;set;}
  }
  /// <summary>
  /// Usage of one product in one mix of one job, with grams, cost and price and the mix date.
  /// </summary>
  public interface IProductUsage {
    int? ProductUsageId {get;set;}
    int ProductId {get;set;}
    int MixId {get;set;}
    int JobId {get;set;}
    decimal Grams {get;set;}
    DateTime MixDate {get;set;}
    decimal Cost {get;set;}
    decimal Price {get;set;}
    string UsageCategory {get;set;}
  }
  /// <summary>
  /// Regional settings hold the price region and the flag VOCOnlyWaterExempt.
  /// </summary>
  public interface IRegionalSettings {
    int? RegionalSettingsId {get;set;}
    string PriceRegion {get;set;}
    bool VOCOnlyWaterExempt {get;set;}
  }
  /// <summary>
  /// Scale configuration for a workstation; MaximumGramWeight gives the scale's capacity and Params
  /// holds extra settings as text.
  /// </summary>
  public interface IScale {
    int? ScaleId {get;set;}
    string Workstation {get;set;}
    string ScaleOptionCode {get;set;}
    string InterfaceClass {get;set;}
    string ScaleDescription {get;set;}
    string Model {get;set;}
    string Category {get;set;}
    string Communications {get;set;}
    decimal MaximumGramWeight {get;set;}
    string Params {get;set;}
  }
  /// <summary>
  /// Flattened search result combining an application, its custom color and the link keys between
  /// them, so all these fields come back in one row.
  /// </summary>
  public interface ISearchCustomApplicationColor {
    int CustomColorApplicationId {get;set;}
    string Make {get;set;}
    string Model {get;set;}
    string OEMCode {get;set;}
    string ColorDescription {get;set;}
    int StartYear {get;set;}
    int EndYear {get;set;}
    string Usage {get;set;}
    string ColorFamily {get;set;}
    string Layer {get;set;}
    string LayerDescription {get;set;}
    string SprayoutCardNumber {get;set;}
    string PaintSystemNumber {get;set;}
    string PaintSystemDescription {get;set;}
    string FormulaNumber {get;set;}
    string FormulaPrefix {get;set;}
    string FormulaSuffix {get;set;}
    int CustomColorId {get;set;}
    string VehicleInfo {get;set;}
    int ApplicationToColorId {get;set;}
    int CustomColorDescriptionId {get;set;}
    string Customer {get;set;}
    string AlternateOEMCode {get;set;}
    string ApplicationLocation {get;set;}
    string Notes {get;set;}
  }
  /// <summary>
  /// Search-result form of ICustomColorComment, with a non-nullable key because rows come from
  /// stored data.
  /// </summary>
  public interface ISearchCustomColorComment {
    int CustomColorCommentId {get;set;}
    int CustomColorId {get;set;}
    int Sequence {get;set;}
    string Comment {get;set;}
  }
  /// <summary>
  /// Single-column search result; the same holds for the description and sprayout card number
  /// shapes below.
  /// </summary>
  public interface ISearchCustomColorCustomer {
    string Customer {get;set;}
  }
  public interface ISearchCustomColorDescription {
    string ColorDescription {get;set;}
  }
  public interface ISearchCustomColorSprayoutCardNumber {
    string SprayoutCardNumber {get;set;}
  }
  /// <summary>
  /// Flattened row joining a custom paint system to the full ingredient data of one of its
  /// products.
  /// </summary>
  public interface ISearchCustomPaintSystemProducts {
    string PaintSystemNumber {get;set;}
    string PaintSystemShortDescription {get;set;}
    string PaintSystemDescription {get;set;}
    int IngredientId {get;set;}
    string ProductNumber {get;set;}
    string ProductDescription {get;set;}
    decimal Density {get;set;}
    decimal WeightPercentWater {get;set;}
    decimal WeightPercentSolidMaterial {get;set;}
    decimal WeightPercentSolvent {get;set;}
    decimal WeightPercentAcetone {get;set;}
    decimal WeightPercentPctbf {get;set;}
    decimal WeightPercentTba {get;set;}
    decimal WeightPercentMa {get;set;}
    decimal VOCGramsPerLiterRate {get;set;}
    decimal VOCGramsPerLiterRateExempt {get;set;}
  }
  /// <summary>
  /// Repeats the IJob fields with a non-nullable JobId and adds DateFrom and DateTo, nullable
  /// bounds for the date range searched.
  /// </summary>
  public interface ISearchJobsWithDateRange {
    int JobId {get;set;}
    DateTime CreateDate {get;set;}
    DateTime? CloseDate {get;set;}
    string RepairOrderNumber {get;set;}
    string OwnerClaim {get;set;}
    string Status {get;set;}
    string EMSType {get;set;}
    string EstimateID {get;set;}
    string InvoiceId {get;set;}
    string CreatedBy {get;set;}
    string LastModifiedBy {get;set;}
    decimal RefinishHours {get;set;}
    decimal RepairHours {get;set;}
    decimal PaymentAmount {get;set;}
    decimal Allowance {get;set;}
    int VehicleId {get;set;}
    int OwnerId {get;set;}
    int InsuranceId {get;set;}
    int BillToId {get;set;}
    int PanelSelectorId {get;set;}
    string JobDescription {get;set;}
    decimal TotalCost {get;set;}
    decimal TotalPrice {get;set;}
    DateTime? DateFrom {get;set;}
    DateTime? DateTo {get;set;}
    string AssignedTo {get;set;}
  }
  /// <summary>
  /// Mix history row that pulls owner fields (Owner_ prefix) and job fields (Job_ prefix) in next
  /// to the mix columns, plus nullable DateFrom and DateTo bounds.
  /// </summary>
  public interface ISearchMixHistory {
    int MixId {get;set;}
    int OwnerId {get;set;}
    string Owner_CompanyName {get;set;}
    string Owner_FirstName {get;set;}
    string Owner_LastNmae {get;set;}
    int JobId {get;set;}
    DateTime Job_CreateDate {get;set;}
    DateTime? Job_CloseDate {get;set;}
    string Job_RepairOrderNumber {get;set;}
    string ColorDescription {get;set;}
    string PaintSystemNumber {get;set;}
    string PaintSystemDescription {get;set;}
    string Make {get;set;}
    string Model {get;set;}
    string OEMCode {get;set;}
    string Years {get;set;}
    string ColorBookNumber {get;set;}
    string FormulaCode {get;set;}
    string Position {get;set;}
    string HeaderInformation {get;set;}
    string Variant {get;set;}
    string Layer {get;set;}
    string Solids {get;set;}
    string PriceSuffix {get;set;}
    string Status {get;set;}
    bool IsPrimerClear {get;set;}
    decimal LiterAmount {get;set;}
    decimal MixAmount {get;set;}
    string UnitOfMeasure {get;set;}
    decimal MixCost {get;set;}
    decimal MixPrice {get;set;}
    string RatioDescription {get;set;}
    decimal VOCGramsPerLiterRate {get;set;}
    decimal VOCGramsPerLiterRateExempt {get;set;}
    decimal VOCSprayedGrams {get;set;}
    decimal VOCLessExemptSprayedGrams {get;set;}
    string MixedBy {get;set;}
    DateTime? MixDate {get;set;}
    string AssignedTo {get;set;}
    DateTime? DateFrom {get;set;}
    DateTime? DateTo {get;set;}
  }
  /// <summary>
  /// Suggested against actual quantity for a product type on a job; MixId is nullable, so a
  /// suggestion can exist without a mix.
  /// </summary>
  public interface ISuggestedQuantity {
    int? SuggestedQuantityId {get;set;}
    string ProductType {get;set;}
    decimal QuantitySuggested {get;set;}
    decimal ActualQuantity {get;set;}
    int JobId {get;set;}
    int? MixId {get;set;}
  }
  public interface ITemplate {
    int? TemplateId {get;set;}
    string TemplateDescription {get;set;}
  }
  /// <summary>
  /// Quantity of one product within a template, linking a template to a product by their keys.
  /// </summary>
  public interface ITemplateProduct {
    int? TemplateProductId {get;set;}
    int TemplateId {get;set;}
    int ProductId {get;set;}
    decimal Quantity {get;set;}
  }
  /// <summary>
  /// Year is stored as text here, and Mileage as a decimal.
  /// </summary>
  public interface IVehicle {
    int? VehicleId {get;set;}
    string VIN {get;set;}
    string Year {get;set;}
    string Type {get;set;}
    string Make {get;set;}
    string Model {get;set;}
    string Description {get;set;}
    string License {get;set;}
    string State {get;set;}
    decimal Mileage {get;set;}
    string ColorDescription {get;set;}
    string ColorFamily {get;set;}
    string ColorCode {get;set;}
    string Notes {get;set;}
  }
}
}
