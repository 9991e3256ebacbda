// フォームと共有のデータフォルダを使うテストは並行させない
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
