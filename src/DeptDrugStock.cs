/*
 * Adds the decimal FromStockId to the stock record; inherited XML methods ignore it.
 */
namespace SelbeNo
{
    public class DeptDrugStock : DrugStock
    {
        private decimal fromStockId;

        public decimal FromStockId
        {
            get => fromStockId;
            set => fromStockId = value;
        }
    }
}
