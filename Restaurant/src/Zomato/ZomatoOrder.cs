/*
 * Data classes that mirror a Zomato single-order JSON response, starting from OrderRoot, which
 * pairs a status string with one Order. Order branches into the customer (Creator with its
 * Address), handover timing, payment, rider details with rating questions, print data and
 * CartDetails. CartDetails holds the dishes plus a list of Charge entries, each pairing an
 * AmountDetails figure with an AmountBreakup whose Body lists Key/Value rows and a footer.
 * Subtotal and Total reuse AmountDetails. No class has logic, and an absent key leaves its
 * property at the default.
 */
using System;
using System.Collections.Generic;

namespace Restaurant.Zomato
{
    //Zomato Order response

  
    public class Address
    {
        public string id { get; set; }
        public string address { get; set; }
        public string locality { get; set; }
    }

   
    public class AmountBreakup
    {
        public string title { get; set; }
        public Body body { get; set; }
    }

  
    public class AmountDetails
    {
        /// <summary>
        /// Carries both numeric amounts (unitCost, amountTotalCost and amountUnitCost as doubles)
        /// and ready-to-show text (displayCost and totalCost); nothing here keeps the text and the
        /// numbers in step.
        /// </summary>
        public string itemName { get; set; }
        public int quantity { get; set; }
        public string type { get; set; }
        public double unitCost { get; set; }
        public string displayCost { get; set; }
        public double amountTotalCost { get; set; }
        public double amountUnitCost { get; set; }
        public string totalCost { get; set; }
        public string id { get; set; }
    }
    public class BillPrintData
    {
        public QrCode qrCode { get; set; }
    }

    public class Body
    {
        /// <summary>
        /// Rows of the breakup, each a Key message paired with a Value. The footer uses the same
        /// Key and Value pair for its closing line.
        /// </summary>
        public List<KeyValue> keyValues { get; set; }
        public Footer footer { get; set; }
    }

   
    public class CartDetails
    {
        /// <summary>
        /// The dish list is wrapped in an Items object, so dishes are reached as
        /// cartDetails.items.dishes.
        /// </summary>
        public Items items { get; set; }
        /// <summary>
        /// Each entry pairs a single amount with its itemised breakup.
        /// </summary>
        public List<Charge> charges { get; set; }
        public Subtotal subtotal { get; set; }
        public Total total { get; set; }
    }

  
    public class Charge
    {
        public AmountDetails amountDetails { get; set; }
        public AmountBreakup amountBreakup { get; set; }
    }

   
    public class Creator
    {
        public string userId { get; set; }
        public string name { get; set; }
        public string countryIsdCode { get; set; }
        public int orderCount { get; set; }
        public string orderCountDisplay { get; set; }
        public Address address { get; set; }
        public string profilePictureUrl { get; set; }
        public string profileUrl { get; set; }
        public string customerSegmentation { get; set; }
        public string originalName { get; set; }
        public bool isCxDetailsInOrderTileEnabled { get; set; }
        public CxDetailsWidgetConfig cxDetailsWidgetConfig { get; set; }
    }

    public class CxDetailsWidgetConfig
    {
        public bool shouldShowCxDetailsButton { get; set; }
        public string btnText { get; set; }
    }

  
    public class Dish
    {
        public string id { get; set; }
        public string name { get; set; }
        public string referenceType { get; set; }
        public int quantity { get; set; }
        /// <summary>
        /// Costs here are ints, unlike the double amounts in AmountDetails, and displayCost carries
        /// the formatted text.
        /// </summary>
        public int unitCost { get; set; }
        public int totalCost { get; set; }
        public Metadata metadata { get; set; }
        public string displayCost { get; set; }
        public int dishUnitCost { get; set; }
        public int dishTotalCost { get; set; }
    }

    public class Footer
    {
        public Key key { get; set; }
        public Value value { get; set; }
    }

  
    /// <summary>
    /// time, minTime, maxTime and stepSize are ints with no unit given here. Nothing in this class
    /// keeps time between minTime and maxTime or on a stepSize boundary.
    /// </summary>
    public class HandoverDetails
    {
        public int time { get; set; }
        public int maxTime { get; set; }
        public int minTime { get; set; }
        public string text { get; set; }
        public int stepSize { get; set; }
        public bool isPreparationDelayAllowed { get; set; }
    }

   
    public class HelpChatConfig
    {
        public string res_id { get; set; }
        public string subject { get; set; }
        public string issue_type { get; set; }
        public string issue_sub_type { get; set; }
        public string order_id { get; set; }
        public int issue_id { get; set; }
    }

  
    public class Items
    {
        public List<Dish> dishes { get; set; }
    }

    /// <summary>
    /// Key and Value are reused by KeyValue and Footer, and OrderMessage uses Value alone.
    /// </summary>
    public class Key
    {
        public string message { get; set; }
    }

    public class KeyValue
    {
        public Key key { get; set; }
        public Value value { get; set; }
    }
    public class KotPrintData
    {
        public QrCode qrCode { get; set; }
    }

   
    public class Meta
    {
        /// <summary>
        /// Non-nullable, so an absent expiry reads as DateTime.MinValue.
        /// </summary>
        public DateTime actionExpiryTime { get; set; }
    }

  
    public class Metadata
    {
        public List<string> tags { get; set; }
        public string catalogueId { get; set; }
        public string refVei { get; set; }
    }

  
    public class Option
    {
        public int optionId { get; set; }
        public string name { get; set; }
        public int childId { get; set; }
    }

  
    /// <summary>
    /// Shares its name with Restaurant.Swiggy.Order, so code using both namespaces must qualify it.
    /// Time fields are non-nullable DateTime, so a missing rider or ready time reads as
    /// DateTime.MinValue. acceptExpiryTime and pickupThresholdTime are plain ints.
    /// </summary>
    public class Order
    {
        public string id { get; set; }
        public string resId { get; set; }
        public string state { get; set; }
        public HandoverDetails handoverDetails { get; set; }
        public Creator creator { get; set; }
        public DateTime createdAt { get; set; }
        public DateTime actionedAt { get; set; }
        public string paymentMethod { get; set; }
        public bool riderAssigned { get; set; }
        public bool zomatoDelivered { get; set; }
        public string deliveryMode { get; set; }
        /// <summary>
        /// Held as a string, so any leading zeros in the value are kept.
        /// </summary>
        public string otp { get; set; }
        public DateTime riderReachedOutlet { get; set; }
        public int acceptExpiryTime { get; set; }
        public ReadyMessage readyMessage { get; set; }
        public int pickupThresholdTime { get; set; }
        public DateTime foodOrderReady { get; set; }
        public PaymentDetails paymentDetails { get; set; }
        public List<OrderMessage> orderMessages { get; set; }
        public Meta meta { get; set; }
        public DateTime updatedAt { get; set; }
        public DateTime expectedHandOverTime { get; set; }
        public CartDetails cartDetails { get; set; }
        /// <summary>
        /// A list, so an order can carry several rider entries, each with its own rating questions
        /// and timestamps.
        /// </summary>
        public List<SupportingRiderDetail> supportingRiderDetails { get; set; }
        public string displayId { get; set; }
        public bool show_kot_checklist { get; set; }
        public HelpChatConfig help_chat_config { get; set; }
        public string live_order_support_deeplink { get; set; }
        public BillPrintData billPrintData { get; set; }
        public KotPrintData kotPrintData { get; set; }
       


    }

    public class OrderMessage
    {
        public string messageType { get; set; }
        public string messageTag { get; set; }
        public Value value { get; set; }
        public string messageBgColour { get; set; }
        public string messageTextColour { get; set; }
    }

   
    public class PaymentDetails
    {
        public string paymentType { get; set; }
        public string paymentMethod { get; set; }
    }

    public class QrCode
    {
        public string scanText { get; set; }
        public string description { get; set; }
    }

    /// <summary>
    /// parentId, Option.childId and RiderRating.rootQuestionId are plain ints, and any linking
    /// between questions is left to the caller.
    /// </summary>
    public class Question
    {
        public int id { get; set; }
        public string name { get; set; }
        public int parentId { get; set; }
        public string type { get; set; }
        public List<Option> options { get; set; }
    }

   
    public class ReadyMessage
    {
        public string type { get; set; }
    }

    
    public class RiderRating
    {
        public int rootQuestionId { get; set; }
        public List<Question> questions { get; set; }
    }
    /// <summary>
    /// Entry type for the response. status is free text beside order, and order stays null when its
    /// key is missing.
    /// </summary>
    public class OrderRoot
    {
        public string status { get; set; }
        public Order order { get; set; }
    }

   
    /// <summary>
    /// Subtotal and Total differ only in name; each wraps one AmountDetails.
    /// </summary>
    public class Subtotal
    {
        public AmountDetails amountDetails { get; set; }
    }

    
    public class SupportingRiderDetail
    {
        public string name { get; set; }
        public string image { get; set; }
        public string phone { get; set; }
        public string gender { get; set; }
        public RiderRating riderRating { get; set; }
        public string riderStatus { get; set; }
        public DateTime pickedUp { get; set; }
        public DateTime deliveredAt { get; set; }
        public DateTime assignedAt { get; set; }
        public DateTime riderArrivedAt { get; set; }
    }

   
    public class Total
    {
        public AmountDetails amountDetails { get; set; }
    }

    /// <summary>
    /// Shared by KeyValue, Footer and OrderMessage, so type and icon may be empty wherever the JSON
    /// omits them.
    /// </summary>
    public class Value
    {
        public string message { get; set; }
        public string type { get; set; }
        public string icon { get; set; }
    }
}
