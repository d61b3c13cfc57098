/*
 * Books the stock and ledger entries for one sold restaurant-order modifier and writes averaged
 * cost figures back onto that modifier. A simple item is booked once for the quantity sold. A
 * combo is expanded into its components, and one level of nested combo is expanded too. Each
 * component that is not a Product type is booked at the sold quantity times its combo quantity.
 * Every booking goes through CreateSaleOrderItemEntries with one shared ledger-stock list and the
 * caller's entity list. The returned cost averages are then summed into the modifier's cost
 * fields.
 */
using System;using System.Collections.Generic;using System.Data;using System.IO;using System.Linq;using System.Net;using System.Threading;using System.Threading.Tasks;using ElteRio.Common; using ElteRio.LinkedPOS.DbContext; using ElteRio.LinkedPOS.Exceptions; using ElteRio.LinkedPOS.IntegrationKit; 

namespace ElteRio.LinkedPOS.AppContext { 
 public sealed partial class CInventoryManager{ 
 /// <summary>
 /// Returns enReturnCode.Nill on success, and also when nothing is booked. Any other code comes
 /// from the first failing lookup or booking and is returned at once. Entries booked before that
 /// failure are not undone here.
 /// </summary>
 public static enReturnCode CreateRestuOrderEntries( CDbContext _DbContext ,  VMRestuOrder _RestuOrder ,  VMRestuOrderItemModifierSold _SoldItemModifier ,  DbEntityList _DbEntities ,  enEdition _Edition)
 {
					enReturnCode _ret = enReturnCode.Nill ; 
					// Zero or negative quantities produce no entries, so an empty modifier line is
					// a silent success.
					if (_SoldItemModifier.QuantitySold <= 0){ return enReturnCode.Nill;}
					// Modifiers of type NO are skipped and book no stock.
					if (_SoldItemModifier.ModifierType == ( int) enRestuMenuModifiers.NO){ return enReturnCode.Nill;}
					
					// One list collects the ledger-stock rows from every
					// CreateSaleOrderItemEntries call in this invocation, across all combo
					// components.
					var _LedgerStockList = new List<LedgerStock>();
					var _dbc = _DbContext; 
			try{ 
					 // A caller-supplied context is used as is and stays owned by the caller.
					 // Otherwise a private one is created here and disposed in the finally block.
					 if(  _dbc == null ){_dbc =  new CDbContext() ;}; 
				 // Loads the item when the modifier arrives without one and caches it on the
				 // modifier, so later code can read Item without a null check.
				 if(_SoldItemModifier.Item==null){ VMItem _Item = null;  	_ret = GetItemById( _SoldItemModifier .ItemIdFK ,ref _Item); if(_ret != enReturnCode.Nill){ return _ret; } if(_Item ==null){ return enReturnCode.Inv_ItemNotFound;} _SoldItemModifier . Item = _Item;  }; 
				// An item type that is neither Simple nor Combo falls through both branches. It
				// books nothing and returns Nill with its cost fields untouched.
				if(_SoldItemModifier.Item.ItemType == ( int)enItemType.Simple)
					{
					// The entry record is keyed by the modifier's own id, so the booked rows point
					// back to this modifier.
					var _SaleOrderItemSold = new VMSaleOrderItemSold{ SaleOrderItemIdPK = _SoldItemModifier . RestuOrderItemModifierIdPK} ;   
					_ret = CreateSaleOrderItemEntries( _dbc ,  _RestuOrder .RestuOrderIdPK ,  _RestuOrder .CreatedDate ,  _SaleOrderItemSold ,  _SoldItemModifier .Item ,  _SoldItemModifier .QuantitySold,  enLedgerGeneralSourceType .Food ,  CLocale .GetTextByName( "FOOD_ORDER" ,"Food Order" ) ,  _LedgerStockList ,  _DbEntities);
					if(_ret != enReturnCode.Nill){ return _ret; } 
					 // For a simple item the callee's averages are copied straight across, because
					 // there is a single component.
					 _SoldItemModifier . AverageCostPerUnit  = _SaleOrderItemSold . AverageCostPerUnit; 
					 _SoldItemModifier . AverageCostDiscountPerUnit  = _SaleOrderItemSold . AverageCostDiscountPerUnit; 
					 _SoldItemModifier . AverageCostTaxablePerUnit  = _SaleOrderItemSold . AverageCostTaxablePerUnit; 
					 _SoldItemModifier . AverageCostTaxPerUnit  = _SaleOrderItemSold . AverageCostTaxPerUnit; 
					 _SoldItemModifier . AverageNetCostPerUnit  = _SaleOrderItemSold . AverageNetCostPerUnit; 
					 _SoldItemModifier . AverageItemTotalCost  = _SaleOrderItemSold . AverageItemTotalCost; 
					 _SoldItemModifier . AverageItemTotalCostDiscount  = _SaleOrderItemSold . AverageItemTotalCostDiscount; 
					 _SoldItemModifier . AverageItemTotalCostTaxable  = _SaleOrderItemSold . AverageItemTotalCostTaxable; 
					 _SoldItemModifier . AverageItemTotalCostTax  = _SaleOrderItemSold . AverageItemTotalCostTax; 
					 _SoldItemModifier . AverageItemTotalNetCost  = _SaleOrderItemSold . AverageItemTotalNetCost; 
					}   
					else if(_SoldItemModifier.Item.ItemType == ( int) enItemType.Combo)
					{
					// One entry record is reused for every component booking below, but each
					// booking gets a fresh instance.
					List<VMItemsCombo> _ItemsComboList = null;VMSaleOrderItemSold _SaleOrderItemSold=null;
					_ret = GetProductItems(_SoldItemModifier.Item.ItemIdPK , ref  _ItemsComboList); 
					if(_ret != enReturnCode.Nill){ return _ret; }
					// The cost fields are zeroed first because the loop only adds into them.
					// Without this, stale values from an earlier call would be counted again.
					_SoldItemModifier.AverageCostPerUnit = 0.0M; 
					_SoldItemModifier.AverageCostDiscountPerUnit = 0.0M; 
					_SoldItemModifier.AverageCostTaxablePerUnit = 0.0M; 
					_SoldItemModifier.AverageCostTaxPerUnit = 0.0M; 
					_SoldItemModifier.AverageNetCostPerUnit = 0.0M; 
					_SoldItemModifier.AverageItemTotalCost = 0.0M; 
					_SoldItemModifier.AverageItemTotalCostDiscount = 0.0M; 
					_SoldItemModifier.AverageItemTotalCostTaxable = 0.0M; 
					_SoldItemModifier.AverageItemTotalCostTax = 0.0M; 
					_SoldItemModifier.AverageItemTotalNetCost = 0.0M; 
					// Counts booked components. It only decides whether the final rounding runs.
					decimal _Qty=0;
					foreach(var _Combo in _ItemsComboList)
					{
					// Component quantity is the sold quantity times the component's combo
					// quantity, rounded to quantity digits. For example, 2 sold of a component at
					// 1.5 gives 3.000 when three quantity digits are used.
					decimal _QtyToSale= Math.Round(_SoldItemModifier .QuantitySold * _Combo.ItemQuantity, CLocale.DigitsAfterDecimalInQuantity); 
					VMItem _ProductItem = null ; _ret = GetItemById( _Combo.ItemIdFK,  ref  _ProductItem); if(_ret != enReturnCode.Nill){ return _ret; } if(_ProductItem ==null){ return enReturnCode.Inv_ItemNotFound;}									
					// Product-type components are skipped and book nothing. Simple components are
					// booked directly, and combo components are opened one level further.
					if(_ProductItem!=null && _ProductItem.ItemType == ( int) enItemType.Product){continue;} else if(_ProductItem.ItemType == ( int) enItemType.Simple)
					{
					_Qty+=1.0M;
					_SaleOrderItemSold = new VMSaleOrderItemSold{ SaleOrderItemIdPK = _SoldItemModifier .RestuOrderItemModifierIdPK} ;  
					_ret = CreateSaleOrderItemEntries( _dbc ,  _RestuOrder .RestuOrderIdPK ,  _RestuOrder .CreatedDate ,  _SaleOrderItemSold ,  _ProductItem ,  _QtyToSale ,  enLedgerGeneralSourceType .Food ,  CLocale .GetTextByName( "FOOD_ORDER" ,  "Food Order" ) ,  _LedgerStockList ,  _DbEntities);
					if(_ret != enReturnCode.Nill){ return _ret; } 
					// Per-unit figures are weighted by the component's combo quantity. A component
					// costing 4.00 per unit at quantity 1.5 adds 6.00 to the modifier's per-unit
					// cost.
					_SoldItemModifier . AverageCostPerUnit  += _SaleOrderItemSold . AverageCostPerUnit * _Combo.ItemQuantity; 
					_SoldItemModifier . AverageCostDiscountPerUnit  += _SaleOrderItemSold . AverageCostDiscountPerUnit * _Combo.ItemQuantity; 
					_SoldItemModifier . AverageCostTaxablePerUnit  += _SaleOrderItemSold . AverageCostTaxablePerUnit * _Combo.ItemQuantity; 
					_SoldItemModifier . AverageCostTaxPerUnit  += _SaleOrderItemSold . AverageCostTaxPerUnit * _Combo.ItemQuantity; 
					_SoldItemModifier . AverageNetCostPerUnit  += _SaleOrderItemSold . AverageNetCostPerUnit * _Combo.ItemQuantity; 
					 // Total figures are added unscaled, exactly as CreateSaleOrderItemEntries
					 // returned them.
					 _SoldItemModifier . AverageItemTotalCost  += _SaleOrderItemSold . AverageItemTotalCost; 
					 _SoldItemModifier . AverageItemTotalCostDiscount  += _SaleOrderItemSold . AverageItemTotalCostDiscount; 
					 _SoldItemModifier . AverageItemTotalCostTaxable  += _SaleOrderItemSold . AverageItemTotalCostTaxable; 
					 _SoldItemModifier . AverageItemTotalCostTax  += _SaleOrderItemSold . AverageItemTotalCostTax; 
					 _SoldItemModifier . AverageItemTotalNetCost  += _SaleOrderItemSold . AverageItemTotalNetCost; 							
					} else if(_ProductItem.ItemType == ( int) enItemType.Combo)
					{ 
					// A nested combo is expanded only one level. Its components are not checked
					// for being combos again.
					List<VMItemsCombo> _ItemsComboList_1=null;
					_ret = GetProductItems(_ProductItem.ItemIdPK , ref  _ItemsComboList_1); 
					if(_ret != enReturnCode.Nill){ return _ret; }
					// A failed lookup, an empty nested list included, stops the booking with its
					// code, as the combo's own lookup does.
					if(_ItemsComboList_1?.Count>0)
					{ 	VMItem _ProductItem_2 = null;
						foreach(var _Combo_1 in _ItemsComboList_1)
						{ _ret = GetItemById( _Combo_1.ItemIdFK,  ref  _ProductItem_2); if(_ret != enReturnCode.Nill){ return _ret; } if(_ProductItem_2 ==null){ return enReturnCode.Inv_ItemNotFound;}									
						// Every nested component that is not a Product type is booked, including a
						// nested Simple or Combo item.
						if(_ProductItem_2.ItemType != ( int) enItemType.Product){_Qty+=1.0M;
						// Nested quantity compounds the outer one. A component quantity of 3.000
						// with a nested quantity of 0.25 gives 0.750.
						decimal _QtyToSale_1=Math.Round(_QtyToSale * _Combo_1.ItemQuantity, CLocale.DigitsAfterDecimalInQuantity);
					_SaleOrderItemSold = new VMSaleOrderItemSold{ SaleOrderItemIdPK = _SoldItemModifier .RestuOrderItemModifierIdPK} ;  
					_ret = CreateSaleOrderItemEntries( _dbc ,  _RestuOrder .RestuOrderIdPK ,  _RestuOrder .CreatedDate ,  _SaleOrderItemSold ,  _ProductItem_2 ,  _QtyToSale_1 ,  enLedgerGeneralSourceType .Food ,  CLocale .GetTextByName( "FOOD_ORDER" ,  "Food Order" ) ,  _LedgerStockList ,  _DbEntities);
					if(_ret != enReturnCode.Nill){ return _ret; } 
					// Per-unit figures are weighted by both combo quantities. A 4.00 unit cost at
					// 1.5 and then 0.5 adds 3.00.
					_SoldItemModifier . AverageCostPerUnit  += _SaleOrderItemSold . AverageCostPerUnit * _Combo.ItemQuantity * _Combo_1.ItemQuantity; 
					_SoldItemModifier . AverageCostDiscountPerUnit  += _SaleOrderItemSold . AverageCostDiscountPerUnit * _Combo.ItemQuantity * _Combo_1.ItemQuantity; 
					_SoldItemModifier . AverageCostTaxablePerUnit  += _SaleOrderItemSold . AverageCostTaxablePerUnit * _Combo.ItemQuantity * _Combo_1.ItemQuantity; 
					_SoldItemModifier . AverageCostTaxPerUnit  += _SaleOrderItemSold . AverageCostTaxPerUnit * _Combo.ItemQuantity * _Combo_1.ItemQuantity; 
					_SoldItemModifier . AverageNetCostPerUnit  += _SaleOrderItemSold . AverageNetCostPerUnit * _Combo.ItemQuantity * _Combo_1.ItemQuantity; 
					 // As at the outer level, nested totals are summed without scaling.
					 _SoldItemModifier . AverageItemTotalCost  += _SaleOrderItemSold . AverageItemTotalCost; 
					 _SoldItemModifier . AverageItemTotalCostDiscount  += _SaleOrderItemSold . AverageItemTotalCostDiscount; 
					 _SoldItemModifier . AverageItemTotalCostTaxable  += _SaleOrderItemSold . AverageItemTotalCostTaxable; 
					 _SoldItemModifier . AverageItemTotalCostTax  += _SaleOrderItemSold . AverageItemTotalCostTax; 
					 _SoldItemModifier . AverageItemTotalNetCost  += _SaleOrderItemSold . AverageItemTotalNetCost; 			
					}
					}}}}
					// Rounding runs only when at least one component was booked. If every
					// component was skipped, the fields stay at zero.
					if(_Qty>0)
					{
					// Rounding happens once, after all components are summed, to amount digits, so
					// per-component rounding error does not accumulate.
					_SoldItemModifier.AverageCostPerUnit = Math.Round(_SoldItemModifier.AverageCostPerUnit, CLocale.DigitsAfterDecimalInAmount);               
					_SoldItemModifier.AverageCostDiscountPerUnit = Math.Round(_SoldItemModifier.AverageCostDiscountPerUnit, CLocale.DigitsAfterDecimalInAmount); 
					_SoldItemModifier.AverageCostTaxablePerUnit = Math.Round(_SoldItemModifier.AverageCostTaxablePerUnit, CLocale.DigitsAfterDecimalInAmount); 
					_SoldItemModifier.AverageCostTaxPerUnit = Math.Round(_SoldItemModifier.AverageCostTaxPerUnit, CLocale.DigitsAfterDecimalInAmount); 
					_SoldItemModifier.AverageNetCostPerUnit = Math.Round(_SoldItemModifier.AverageNetCostPerUnit, CLocale.DigitsAfterDecimalInAmount); 
					_SoldItemModifier.AverageItemTotalCost = Math.Round(_SoldItemModifier.AverageItemTotalCost, CLocale.DigitsAfterDecimalInAmount); 
					_SoldItemModifier.AverageItemTotalCostDiscount = Math.Round(_SoldItemModifier.AverageItemTotalCostDiscount, CLocale.DigitsAfterDecimalInAmount); 
					_SoldItemModifier.AverageItemTotalCostTaxable = Math.Round(_SoldItemModifier.AverageItemTotalCostTaxable, CLocale.DigitsAfterDecimalInAmount); 
					_SoldItemModifier.AverageItemTotalCostTax = Math.Round(_SoldItemModifier.AverageItemTotalCostTax, CLocale.DigitsAfterDecimalInAmount); 
					_SoldItemModifier.AverageItemTotalNetCost = Math.Round(_SoldItemModifier.AverageItemTotalNetCost, CLocale.DigitsAfterDecimalInAmount);   }
					 }
			}finally{ 
						// Runs on every early return as well. It disposes only the context created
						// in this method, never one the caller passed in.
						if(_DbContext == null){_dbc.Dispose();};
			}
					// Holds the code of the last lookup or booking, which is Nill on every path
					// that reaches here.
					return _ret;
 }
}
}
