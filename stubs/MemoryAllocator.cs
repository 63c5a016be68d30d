// Stands in for the device's MemoryAllocator library, which splits Windows CE RAM between object store
// (storage) and program memory (SetSystemMemoryDivision). This machine has no such split; the storage
// size asked for is kept.
namespace MemoryAllocator
{
    public class MemoryAllocator
    {
        private int m_nStorageKB;

        public void SetStorageInKB(int storageKB)
        {
            m_nStorageKB = storageKB;
        }
    }
}
