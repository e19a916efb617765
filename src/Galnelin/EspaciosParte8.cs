// Espacios de nombres que los archivos de la parte 8 importan sin usar ninguno de sus tipos.
namespace Core.Datos { }
namespace Galnelin.Facturacion { }
namespace Galnelin.BIBLIOTECAS { }
namespace Galnelin.CuentasxCobrar.ChequeReembolso { }
