// Espacios de nombres que los archivos de notas, recibos y libros importan sin usar ninguno de sus tipos.
namespace Core.Datos { }
namespace Galnelin.Facturacion { }
namespace Galnelin.BIBLIOTECAS { }
namespace Galnelin.CuentasxCobrar.ChequeReembolso { }
