// Stand-in for InterchangeDataLib, the library of a bet receipt's data, which no registry serves:
// only what TestApp and the CustomPrinterLib stand-in use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace InterchangeDataLib
{
    public class ReceiptData
    {
        public string BetType { get; set; }
        public decimal Amount { get; set; }
        public decimal FinalPrice { get; set; }
        public DateTime PlaceDate { get; set; }
        public decimal PossibleReturn { get; set; }
        public string ReceiptID { get; set; }
        public string TerminalID { get; set; }
        public string UserName { get; set; }
        public List<Leg> Legs { get; } = new List<Leg>();

        public void AddLeg(int quantity, decimal price, string description, decimal amount)
        {
            Legs.Add(new Leg { Quantity = quantity, Price = price, Description = description, Amount = amount });
        }

        public override string ToString()
        {
            return "Receipt " + ReceiptID + ", terminal " + TerminalID + ", user " + UserName + ", " + PlaceDate + ", bet " + BetType + "\n"
                + string.Concat(Legs.Select(leg => "  " + leg + "\n"))
                + "Amount " + Amount + ", final price " + FinalPrice + ", possible return " + PossibleReturn;
        }
    }

    public class Leg
    {
        public int Quantity { get; set; }
        public decimal Price { get; set; }
        public string Description { get; set; }
        public decimal Amount { get; set; }

        public override string ToString()
        {
            return Quantity + " x " + Description + " at " + Price + " = " + Amount;
        }
    }
}
