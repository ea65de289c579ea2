/*
 * Holds one bin for the bin-packing code: its Stock size, its Cost, its Employ and Reject amounts,
 * and the list of items assigned to it, all as plain get/set properties with no checks.
 */
using System.Collections.Generic;

namespace EvdaNex.PanelPacker.Services.BinPacking
{
    public class Bin
    {
        /// <summary>
        /// A new bin starts with Employ at zero, Reject equal to the full size and an empty item
        /// list, and nothing in this class updates these values as items are added.
        /// </summary>
        public Bin(double size, double cost)
        {
            this.Stock = size;
            Cost = cost;
            Employ = 0;
            Reject = size;
            ItemsAssigned = new List<Item>(); 
        }

        private double stock;
        public double Stock
        {
            get { return stock; }
            set { stock = value; }
        }

        private double cost;
        public double Cost
        {
            get { return cost; }
            set { cost = value; }
        }

        private double employ;
        public double Employ
        {
            get { return employ; }
            set { employ = value; }
        }

        private double reject;
        public double Reject
        {
            get { return reject; }
            set { reject = value; }
        }


        private List<Item> itemsAssigned;
        public List<Item> ItemsAssigned
        {
            get { return itemsAssigned; }
            set { itemsAssigned = value; }
        }
    }
}
