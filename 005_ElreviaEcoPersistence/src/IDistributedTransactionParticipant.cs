/*
 * Declares one method that joins a transaction passed in as an untyped object.
 */
namespace Elrevia.Eco.Persistence {
  public interface IDistributedTransactionParticipant {
    void EnlistInTransaction(object transaction);
  }
} 
